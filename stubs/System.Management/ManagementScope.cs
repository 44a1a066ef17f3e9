// Stands in for WMI on the target Windows hosts: connection side (ConnectionOptions, ManagementScope, ManagementPath).
// A scope answers only for a host that is this machine; see StandInHost.cs for the rules and the state folder.
namespace System.Management
{
    public class ConnectionOptions
    {
        // Kept as given; the stand-in host has no accounts to check them against.
        public string Username { get; set; }
        public string Password { get; set; }
        public string Authority { get; set; }
    }

    public class ManagementScope
    {
        internal readonly string Server;
        internal readonly string NamespacePath;
        internal readonly ConnectionOptions Options;
        private bool connected;

        public ManagementScope(string path) : this(path, new ConnectionOptions()) { }

        public ManagementScope(string path, ConnectionOptions options)
        {
            ManagementPath.Split(path, out Server, out NamespacePath);
            Options = options;
        }

        public void Connect()
        {
            StandInHost.EnsureReachable(Server);
            connected = true;
        }

        internal void EnsureConnected()
        {
            if (!connected) Connect();
        }
    }

    public class ManagementPath
    {
        internal readonly string Server;
        internal readonly string NamespacePath;
        internal readonly string ClassName;

        // "\\host\root\default:StdRegProv", "root\default:StdRegProv" or a bare class name "StdRegProv".
        public ManagementPath(string path)
        {
            int colon = path.LastIndexOf(':');
            if (colon > path.LastIndexOf('\\'))
            {
                Split(path.Substring(0, colon), out Server, out NamespacePath);
                ClassName = path.Substring(colon + 1);
            }
            else if (path.StartsWith(@"\\") || path.StartsWith("//"))
                Split(path, out Server, out NamespacePath);
            else
                ClassName = path;
        }

        // "\\host\root\cimv2" -> host, root\cimv2; a path without a server is this machine (".").
        internal static void Split(string path, out string server, out string namespacePath)
        {
            string p = (path ?? "").Replace('/', '\\');
            if (p.StartsWith(@"\\"))
            {
                p = p.Substring(2);
                int slash = p.IndexOf('\\');
                server = slash < 0 ? p : p.Substring(0, slash);
                namespacePath = slash < 0 ? @"root\cimv2" : p.Substring(slash + 1);
            }
            else
            {
                server = ".";
                namespacePath = p == "" ? @"root\cimv2" : p;
            }
        }
    }
}
