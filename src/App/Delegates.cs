namespace App
{
    using System;

    public delegate void ProgressReported(string progress, int row);

    internal sealed class SharedStateHolder
    {
        internal static object SharedState;
    }

    /// <summary>
    /// Sign-on credentials plus optional automatic-logon settings; rowIndex ties progress back to
    /// the table row.
    /// </summary>
    public delegate void RemoteLogonRequested(string host, int rowIndex, string username, string password, string domain, string autoLogonUserName, string autoLogonPassword, string autoLogonDomainName);

    public delegate void RowSelected(int row);

    /// <summary>
    /// Colour arrives as a string; dt stamps the message time.
    /// </summary>
    public delegate void LogMessageReceived(string text, int row, string color, DateTime dt);

    public delegate void ColoredTextReceived(string text, int row, string color);
}
