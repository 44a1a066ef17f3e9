// Stands in for WMI on the target Windows hosts: instances and methods (ManagementBaseObject, ManagementObject,
// ManagementClass). Methods: Win32_OperatingSystem.Win32Shutdown (recorded, never carried out) and StdRegProv
// SetStringValue/DeleteValue/GetStringValue (a plain file registry). State folder: see StandInHost.cs.
using System.Collections.Generic;

namespace System.Management
{
    /// <summary>
    /// Mimics WMI objects with case-insensitive property bags; each method call first has
    /// StandInHost check that the server is reachable, then answers only Win32Shutdown or the
    /// StdRegProv registry methods and throws NotSupportedException for any other.
    /// </summary>
    public class ManagementBaseObject
    {
        // Property names are case-insensitive, as in WMI.
        internal readonly Dictionary<string, object> Properties;

        internal ManagementBaseObject(IDictionary<string, object> properties)
        {
            Properties = new Dictionary<string, object>(properties, StringComparer.OrdinalIgnoreCase);
        }

        public object this[string propertyName]
        {
            get
            {
                object value;
                // A missing property throws ArgumentException here, whereas System.Management
                // throws ManagementException.
                if (!Properties.TryGetValue(propertyName, out value)) throw new ArgumentException("Not found", propertyName);
                return value;
            }
            set
            {
                if (!Properties.ContainsKey(propertyName)) throw new ArgumentException("Not found", propertyName);
                Properties[propertyName] = value;
            }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal readonly string ClassName;
        internal readonly string Server;

        internal ManagementObject(string className, string server, IDictionary<string, object> properties) : base(properties)
        {
            ClassName = className;
            Server = server;
        }

        // Returns the method's ReturnValue, as WMI does.
        public object InvokeMethod(string methodName, object[] args)
        {
            StandInHost.EnsureReachable(Server);
            if (string.Equals(ClassName, "Win32_OperatingSystem", StringComparison.OrdinalIgnoreCase) && methodName == "Win32Shutdown")
                return StandInHost.Win32Shutdown(Server, Convert.ToInt32(args[0]));
            throw new NotSupportedException("Method " + methodName + " is not answered by the WMI stand-in");
        }

        public ManagementBaseObject GetMethodParameters(string methodName)
        {
            StandInHost.EnsureReachable(Server);
            string[] names;
            if (!string.Equals(ClassName, "StdRegProv", StringComparison.OrdinalIgnoreCase) || !StandInHost.RegistryMethods.TryGetValue(methodName, out names))
                throw new NotSupportedException("Method " + methodName + " is not answered by the WMI stand-in");
            var parameters = new Dictionary<string, object>();
            foreach (string name in names) parameters[name] = null;
            parameters["hDefKey"] = 0x80000002u; // HKEY_LOCAL_MACHINE, StdRegProv's default
            return new ManagementBaseObject(parameters);
        }

        /// <summary>
        /// The options argument is ignored in this stub, unlike System.Management, where it can set
        /// a timeout.
        /// </summary>
        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
        {
            GetMethodParameters(methodName);
            return new ManagementBaseObject(StandInHost.RegistryCall(methodName, inParameters));
        }
    }

    // A class object: StdRegProv, as "\\host\root\default:StdRegProv" or a scope plus the path "StdRegProv".
    public class ManagementClass : ManagementObject
    {
        public ManagementClass(string path) : this(null, new ManagementPath(path), null) { }

        public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
            : base(path.ClassName, path.Server ?? (scope != null ? scope.Server : "."), new Dictionary<string, object>())
        {
        }
    }

    public class ObjectGetOptions
    {
    }

    public class InvokeMethodOptions
    {
    }
}
