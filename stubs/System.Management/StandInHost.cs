// Stands in for WMI on the target Windows hosts (Mono's System.Management throws NotImplementedException).
// A host name that resolves to this machine is answered from this machine; any other name fails as an
// unreachable WMI host does (COMException "The RPC server is unavailable." HRESULT 0x800706BA).
// Names are resolved without any network traffic: "localhost", ".", loopback and own addresses, this
// machine's host name, and names that /etc/hosts maps to such an address.
//
// State folder: $HOME/.wmi-standin/ (plain text, a try can read and write it)
//   services.txt   input:  Win32_Service list, one a line: Name|DisplayName|StartMode|State
//                          e.g. "Spooler|Print Spooler|Auto|Stopped" (missing file: no services)
//   sessions.txt   input:  users logged on to the stand-in host, one a line: "name" or "name|Locked" (the console
//                          is locked); an unforced Win32Shutdown then fails as on Windows (1191 / 1271)
//   shutdown.log   output: one line per Win32Shutdown request: "yyyy-MM-ddTHH:mm:ss host flags"
//   boottime       state:  fake boot time (UTC, round-trip format) set by a reboot request (flags 2, 6)
//   registry.txt   state:  StdRegProv values, lines "HKLM\subkey\name=value"
// Nothing is ever powered off, logged off or rebooted.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace System.Management
{
    internal static class StandInHost
    {
        internal static string StateFolder
        {
            get
            {
                string home = Environment.GetEnvironmentVariable("HOME");
                if (string.IsNullOrEmpty(home)) home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                return Path.Combine(home, ".wmi-standin");
            }
        }

        internal static string StateFile(string name)
        {
            Directory.CreateDirectory(StateFolder);
            return Path.Combine(StateFolder, name);
        }

        // What WMI throws when the host does not answer.
        internal static void EnsureReachable(string host)
        {
            if (!IsThisMachine(host))
                throw new COMException("The RPC server is unavailable. (Exception from HRESULT: 0x800706BA)", unchecked((int)0x800706BA));
        }

        internal static bool IsThisMachine(string host)
        {
            string name = (host ?? "").Trim().TrimStart('[').TrimEnd(']');
            if (name == "" || name == ".") return true;
            IPAddress address;
            if (IPAddress.TryParse(name, out address)) return IsOwnAddress(address);
            string hostName = Dns.GetHostName();
            if (SameName(name, "localhost") || SameName(name, hostName) || SameName(name, hostName.Split('.')[0]) || SameName(name, Environment.MachineName))
                return true;
            foreach (string line in File.Exists("/etc/hosts") ? File.ReadAllLines("/etc/hosts") : new string[0])
            {
                string[] fields = line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length > 1 && IPAddress.TryParse(fields[0], out address) && fields.Skip(1).Any(f => SameName(f, name)) && IsOwnAddress(address))
                    return true;
            }
            return false;
        }

        private static bool SameName(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsOwnAddress(IPAddress address)
        {
            if (IPAddress.IsLoopback(address) || address.Equals(IPAddress.Any) || address.Equals(IPAddress.IPv6Any)) return true;
            byte[] bytes = address.GetAddressBytes();
            return NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Any(u => u.Address.GetAddressBytes().SequenceEqual(bytes));
        }

        // ---- Win32_OperatingSystem ----

        internal static DateTime BootTimeUtc()
        {
            DateTime boot = DateTime.UtcNow;
            string btime = File.Exists("/proc/stat") ? File.ReadAllLines("/proc/stat").FirstOrDefault(l => l.StartsWith("btime ")) : null;
            if (btime != null)
                boot = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(long.Parse(btime.Substring(6).Trim(), CultureInfo.InvariantCulture));
            else if (File.Exists("/proc/uptime"))
                boot = DateTime.UtcNow.AddSeconds(-double.Parse(File.ReadAllText("/proc/uptime").Split(' ')[0], CultureInfo.InvariantCulture));
            string fake = StateFile("boottime");
            if (File.Exists(fake))
            {
                DateTime faked = DateTime.Parse(File.ReadAllText(fake).Trim(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToUniversalTime();
                if (faked > boot) boot = faked;
            }
            return boot;
        }

        // CIM datetime: yyyyMMddHHmmss.ffffff+UUU (local time, UUU = offset from UTC in minutes).
        internal static string CimDateTime(DateTime utc)
        {
            DateTime local = utc.ToLocalTime();
            int offset = (int)TimeZoneInfo.Local.GetUtcOffset(local).TotalMinutes;
            return local.ToString("yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture) + (offset < 0 ? "-" : "+") + Math.Abs(offset).ToString("000", CultureInfo.InvariantCulture);
        }

        // Win32Shutdown: 0 logoff, 1 shutdown, 2 reboot, 8 power off; +4 forces. Recorded, never carried out.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // requests for several rows arrive at once
        internal static uint Win32Shutdown(string host, int flags)
        {
            // Without force (4): a locked console refuses with 1271 (ERROR_MACHINE_LOCKED), logged-on users with 1191.
            string[] sessions = File.Exists(StateFile("sessions.txt")) ? File.ReadAllLines(StateFile("sessions.txt")).Where(l => l.Trim() != "").ToArray() : new string[0];
            if ((flags & 4) == 0 && sessions.Any(l => l.Trim().EndsWith("|Locked", StringComparison.OrdinalIgnoreCase))) return 1271;
            if ((flags & 4) == 0 && sessions.Length > 0) return 1191;
            DateTime now = DateTime.Now;
            File.AppendAllText(StateFile("shutdown.log"), now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + " " + host + " " + flags + "\n");
            if ((flags & 2) != 0)
                File.WriteAllText(StateFile("boottime"), now.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture));
            return 0;
        }

        // ---- Win32_NetworkAdapterConfiguration ----

        internal static List<Dictionary<string, object>> NetworkAdapters()
        {
            var adapters = new List<Dictionary<string, object>>();
            foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (n.NetworkInterfaceType == NetworkInterfaceType.Loopback || n.OperationalStatus != OperationalStatus.Up) continue;
                byte[] mac = n.GetPhysicalAddress().GetAddressBytes();
                if (mac.Length == 0)
                {
                    string sys = "/sys/class/net/" + n.Name + "/address";
                    if (!File.Exists(sys)) continue;
                    mac = File.ReadAllText(sys).Trim().Split(':').Select(b => Convert.ToByte(b, 16)).ToArray();
                }
                adapters.Add(new Dictionary<string, object>
                {
                    { "MacAddress", string.Join(":", mac.Select(b => b.ToString("X2"))) },
                    { "IPEnabled", n.GetIPProperties().UnicastAddresses.Count > 0 },
                });
            }
            return adapters;
        }

        // ---- Win32_LogicalDisk: C: is the file system of /<host>/C$ (what MONO_IOMAP=all makes of \\host\C$), else of / ----

        internal static Dictionary<string, object> DiskC(string host)
        {
            string folder = "/" + host + "/C$";
            StatVfs fs;
            if (statvfs(Directory.Exists(folder) ? folder : "/", out fs) != 0)
                throw new IOException("statvfs failed, errno " + Marshal.GetLastWin32Error());
            return new Dictionary<string, object>
            {
                { "DeviceID", "C:" },
                { "Size", fs.f_frsize * fs.f_blocks },
                { "FreeSpace", fs.f_frsize * fs.f_bfree },
            };
        }

        // struct statvfs of 64-bit Linux (glibc).
        [StructLayout(LayoutKind.Sequential)]
        private struct StatVfs
        {
            public ulong f_bsize, f_frsize, f_blocks, f_bfree, f_bavail, f_files, f_ffree, f_favail, f_fsid, f_flag, f_namemax;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public int[] f_spare;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int statvfs(string path, out StatVfs buf);

        // ---- Win32_Service: from services.txt ----

        internal static List<Dictionary<string, object>> Services()
        {
            var services = new List<Dictionary<string, object>>();
            string file = StateFile("services.txt");
            if (!File.Exists(file)) return services;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] f = line.Split('|');
                if (f.Length < 4) continue;
                string state = f[3].Trim();
                services.Add(new Dictionary<string, object>
                {
                    { "Name", f[0].Trim() },
                    { "DisplayName", f[1].Trim() },
                    { "StartMode", f[2].Trim() },
                    { "State", state },
                    // Status follows State: a pending start/stop reads Starting/Stopping, anything else OK.
                    { "Status", state == "Start Pending" ? "Starting" : state == "Stop Pending" ? "Stopping" : "OK" },
                });
            }
            return services;
        }

        // ---- StdRegProv: registry.txt ----

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // requests for several rows arrive at once
        internal static Dictionary<string, object> RegistryCall(string method, ManagementBaseObject inParams)
        {
            string key = HiveName(inParams["hDefKey"]) + "\\" + inParams["sSubKeyName"] + "\\" + inParams["sValueName"];
            string file = StateFile("registry.txt");
            List<string> lines = File.Exists(file) ? File.ReadAllLines(file).ToList() : new List<string>();
            int index = lines.FindIndex(l => l.StartsWith(key + "=", StringComparison.OrdinalIgnoreCase));
            var outParams = new Dictionary<string, object> { { "ReturnValue", 0u } };
            switch (method)
            {
                case "SetStringValue":
                    string line = key + "=" + inParams["sValue"];
                    if (index >= 0) lines[index] = line; else lines.Add(line);
                    File.WriteAllLines(file, lines);
                    break;
                case "DeleteValue":
                    if (index < 0) { outParams["ReturnValue"] = 2u; break; } // ERROR_FILE_NOT_FOUND
                    lines.RemoveAt(index);
                    File.WriteAllLines(file, lines);
                    break;
                case "GetStringValue":
                    outParams["sValue"] = index < 0 ? null : lines[index].Substring(key.Length + 1);
                    if (index < 0) outParams["ReturnValue"] = 2u;
                    break;
            }
            return outParams;
        }

        internal static readonly Dictionary<string, string[]> RegistryMethods = new Dictionary<string, string[]>
        {
            { "SetStringValue", new[] { "hDefKey", "sSubKeyName", "sValueName", "sValue" } },
            { "DeleteValue", new[] { "hDefKey", "sSubKeyName", "sValueName" } },
            { "GetStringValue", new[] { "hDefKey", "sSubKeyName", "sValueName" } },
        };

        private static string HiveName(object hDefKey)
        {
            switch (unchecked((uint)Convert.ToInt64(hDefKey ?? 0x80000002u)))
            {
                case 0x80000000: return "HKCR";
                case 0x80000001: return "HKCU";
                case 0x80000003: return "HKU";
                case 0x80000005: return "HKCC";
                default: return "HKLM";
            }
        }
    }
}
