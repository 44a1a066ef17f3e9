namespace App
{
    /// <summary>
    /// Called per listed computer with its host name and row; returns nothing.
    /// </summary>
    public delegate void HostRowCallback(string hostname, int row);
}
