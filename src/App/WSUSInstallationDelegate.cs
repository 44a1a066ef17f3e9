/*
 * Delegate type taking a computer, a row, a script and action, reboot and shutdown flags, and
 * credentials, and returning an int.
 */
namespace App
{
	public delegate int WSUSInstallationDelegate(string ComputerName, int row, string script, string scriptAction, bool rebootIfRequired, bool shutdownAfterUpdates, string username, string password, string domain);
}
