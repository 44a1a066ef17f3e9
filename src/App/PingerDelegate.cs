/*
 * Declares a callback type taking a host name and row index, returning nothing.
 */
namespace App
{
    public delegate void PingerDelegate(string hostname, int row);
}
