/*
 * Declares delegate signatures for the App namespace, plus one static holder class. Most
 * signatures share a shape: a host or computer name, an int row index, and a username, password
 * and domain triple. Some return a string and the rest return void. Nothing here runs; the
 * declarations only fix the parameter types and order that matching methods and invocations must
 * use.
 */
namespace App
{
    using System;

    public delegate void updateDataGridViewDiskSpaceColumnDelegate(string progress, int row);
    public delegate void genericClickDelegate();
    public delegate string LastBootUpTimeDelegate(string ComputerName, int row, string username, string password, string domain);
    public delegate void genericClickDelegateForWSUSActions(string script);

    public delegate void updateLastBootTimeColumnDelegate(string text, int row, string color);

    internal sealed class SharedStateHolder
    {
        /// <summary>
        /// A single static slot for the whole AppDomain. It starts as null, is typed as object so
        /// readers must cast it, and nothing here synchronizes access to it.
        /// </summary>
        internal static object SharedState;
    }

    /// <summary>
    /// Takes two credential triples in the same user, password, domain order. All six are strings,
    /// so a positional swap still compiles.
    /// </summary>
    public delegate void RemoteLogonRequested(string host, int rowIndex, string username, string password, string domain, string autoLogonUserName, string autoLogonPassword, string autoLogonDomainName);

    public delegate void pingSingleRowDelegate(int row);

    public delegate void updateDataGridViewAllMessagesDelegate(string text, int row, string color, DateTime dt);

    public delegate void updateSQLStatusColumnDelegate(string text, int row, string color);

    public delegate void SQLStatusDelegate(string hostname, int row);
    public delegate string getFreeCDriveSpaceDelegate(string ComputerName, int row, string username, string password, string domain);
    public delegate string getStoppedAutomaticServicesDelegate(string ComputerName, int row, string username, string password, string domain);
    public delegate void executeLocalProcessDelegate(string computer, string command, string username, string password, string domain, int row);
    public delegate void checkForUpdatesDelegate(bool isStartupCheck);
    public delegate string pingCheckBoxGetDelegate(int row);
    public delegate void launchNewBuildAvailableFormDelegate(bool newBuildAvailable, string version);
    public delegate void wSUSViewLogDelegate(string hostname, string filePath, int row, string username, string password, string domain);
    public delegate void wSUSLogViewerPopulateDelegate(string hostname, string filePath, string logText);
    /// <summary>
    /// Ten parameters, most of them strings, so arguments passed in the wrong order compile
    /// silently.
    /// </summary>
    public delegate void jobQueueLauncherDelegate(string hostname, int row, string username, string password, string domain, string localCommand, string psexecCommand, string patchCommand, string patchInstaller, string[] jobQueueArray);
    public delegate void executePatchInstallationDelegate(string ComputerName, string installer, string folder, string username, string password, string domain, int row);
}
