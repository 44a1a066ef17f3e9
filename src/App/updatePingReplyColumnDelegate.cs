/*
 * Delegate type passing text, a row index, and a colour given as a string.
 */
namespace App
{
	public delegate void updatePingReplyColumnDelegate(string text, int row, string color);
}
