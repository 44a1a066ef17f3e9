namespace App
{
	/// <summary>
	/// Same signature as updatePingReplyColumnDelegate, so one method can be bound to either delegate.
	/// </summary>
	public delegate void updateRebootExceptionsColumnDelegate(string text, int row, string color);
}
