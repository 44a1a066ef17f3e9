namespace App
{
	/// <summary>
	/// Row comes last here but second in WSUSInstallationDelegate, so match argument order carefully.
	/// </summary>
	public delegate void executeCustomPsExecCommandDelegate(string computer, string command, string username, string password, string domain, int row);
}
