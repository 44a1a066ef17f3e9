/*
 * Declares a callback taking computer name, row, user name, password and domain, returning an int.
 */
namespace App
{
    public delegate int RemoteRebootDelegate(string ComputerName, int row, string username, string password, string domain);
}
