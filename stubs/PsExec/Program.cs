// Stands in for PsExec, the Windows tool that runs a command on a remote Windows host
//   psexec [\\host] [-u user] [-p pass] [-s] [-i [n]] [-d] [-c [-f]] [-w dir] [-accepteula] command [args...]
// For a host that resolves to this machine (localhost, ".", 127.x, ::1, this machine's host name or own addresses,
// names /etc/hosts maps to those) the command runs here, as the current user (-u/-p/-s/-i change nothing), with
// its stdout/stderr passed through; the exit code is the command's. Any other host fails as an unreachable one:
// "Could not start PSEXESVC service on <host>:" / "The network path was not found.", exit 53 (ERROR_BAD_NETPATH).
// The target's C: is the folder /<host>/C$ (what MONO_IOMAP=all makes of \\host\C$): arguments and the -w dir
// that start with C:\ are mapped there. -c copies the command's file (a local file) into the working directory
// (default /<host>/C$/Windows) unless it is there already (-f: always) and runs that copy.
// How the command runs: "cmd /c rest" -> /bin/sh -c "rest"; a file found as given, in the working directory or on
// PATH (also tried without ".exe"): a managed assembly with mono, anything else directly (a script without the
// execute bit with /bin/sh). Nothing to start: "PsExec could not start <cmd> on <host>:" /
// "The system cannot find the file specified.", exit 2. A -w folder that is missing: "The directory name is
// invalid.", exit 267. -d: the command's stdin/stdout/stderr go to /dev/null, and this exits at once with the
// command's process ID as exit code, as PsExec does. Banner and status lines go to stderr, as PsExec's do.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;

namespace PsExecStandIn
{
    internal static class Program
    {
        private static string hostC; // the target's C:

        private static int Main(string[] args)
        {
            Console.Error.WriteLine();
            Console.Error.WriteLine("PsExec stand-in - Execute processes remotely (on this machine only)");
            Console.Error.WriteLine();

            string host = null, workDir = null;
            bool copy = false, force = false, detach = false;
            int i = 0;
            for (; i < args.Length; i++)
            {
                string a = args[i];
                // \\host; under mono an unquoted \\host in ProcessStartInfo.Arguments arrives as \host
                if (host == null && a.StartsWith(@"\")) { host = a.Trim('\\'); continue; }
                if (!a.StartsWith("-")) break;
                switch (a.ToLowerInvariant())
                {
                    case "-u": case "-p": i++; break; // the command runs as the current user
                    case "-w": if (i + 1 < args.Length) workDir = args[++i]; break;
                    case "-c": copy = true; break;
                    case "-f": force = true; break;
                    case "-d": detach = true; break;
                    case "-i": if (i + 1 < args.Length && args[i + 1].Length > 0 && args[i + 1].All(char.IsDigit)) i++; break;
                    // -s, -accepteula and the rest change nothing here
                }
            }
            if (i >= args.Length)
            {
                Console.Error.WriteLine(@"Usage: psexec [\\computer] [-u user] [-p psswd] [-s] [-i [session]] [-d] [-c [-f]] [-w directory] [-accepteula] cmd [arguments]");
                return 1;
            }
            if (host == null) host = "localhost"; // no \\computer: PsExec runs the command on this machine
            string command = args[i];

            if (!IsThisMachine(host))
            {
                Console.Error.WriteLine("Could not start PSEXESVC service on " + host + ":");
                Console.Error.WriteLine("The network path was not found.");
                return 53;
            }
            hostC = "/" + host + "/C$";
            string[] rest = args.Skip(i + 1).Select(MapPath).ToArray();

            string dir = workDir != null ? MapPath(workDir) : copy ? hostC + "/Windows" : Environment.CurrentDirectory;
            if (workDir == null && copy) Directory.CreateDirectory(dir);
            if (!Directory.Exists(dir)) return CouldNotStart(command, host, "The directory name is invalid.", 267);

            string file;
            if (copy)
            {
                string source = FindLocal(command);
                if (source == null) return CouldNotStart(command, host, "The system cannot find the file specified.", 2);
                file = Path.Combine(dir, Path.GetFileName(source));
                if (force || !File.Exists(file))
                {
                    Console.Error.WriteLine("Copying " + source + " to " + host + "...");
                    File.Copy(source, file, true);
                }
            }
            else
            {
                file = FindFile(MapPath(command), dir);
            }

            ProcessStartInfo psi;
            bool isCmd = command.Equals("cmd", StringComparison.OrdinalIgnoreCase) || command.Equals("cmd.exe", StringComparison.OrdinalIgnoreCase);
            if (!copy && isCmd && rest.Length > 0 && rest[0].Equals("/c", StringComparison.OrdinalIgnoreCase))
                psi = new ProcessStartInfo("/bin/sh", "-c " + Quote(rest.Length == 2 ? rest[1] // cmd /c "a b": cmd drops the outer quotes
                    : string.Join(" ", rest.Skip(1).Select(r => r.Any(char.IsWhiteSpace) ? "\"" + r + "\"" : r))));
            else if (file == null)
                return CouldNotStart(command, host, "The system cannot find the file specified.", 2);
            else if (IsManaged(file))
                psi = new ProcessStartInfo("mono", Quote(file) + Joined(rest));
            else
                psi = new ProcessStartInfo(file, Joined(rest).TrimStart());
            psi.UseShellExecute = false;
            psi.WorkingDirectory = dir;
            if (detach) // the command keeps running after this exits: no handles of the caller's left open
            {
                psi.Arguments = "-c 'exec \"$0\" \"$@\" </dev/null >/dev/null 2>&1' " + Quote(psi.FileName) + " " + psi.Arguments;
                psi.FileName = "/bin/sh";
            }

            Process p = Start(psi, file);
            if (p == null) return CouldNotStart(command, host, "The system cannot find the file specified.", 2);
            if (detach)
            {
                Console.Error.WriteLine(command + " started on " + host + " with process ID " + p.Id + ".");
                return p.Id;
            }
            p.WaitForExit();
            Console.Error.WriteLine(command + " exited on " + host + " with error code " + p.ExitCode + ".");
            return p.ExitCode;
        }

        private static int CouldNotStart(string command, string host, string reason, int code)
        {
            Console.Error.WriteLine("PsExec could not start " + command + " on " + host + ":");
            Console.Error.WriteLine(reason);
            return code;
        }

        // Starts psi; a script without the execute bit is started with /bin/sh.
        private static Process Start(ProcessStartInfo psi, string file)
        {
            try
            {
                return Process.Start(psi);
            }
            catch (Win32Exception)
            {
                if (file == null || psi.FileName != file) return null;
                psi.Arguments = (Quote(file) + " " + psi.Arguments).TrimEnd();
                psi.FileName = "/bin/sh";
                try { return Process.Start(psi); } catch (Win32Exception) { return null; }
            }
        }

        // C:\dir\x (any case) -> /<host>/C$/dir/x
        private static string MapPath(string a)
        {
            if (a.Length >= 2 && (a[0] == 'C' || a[0] == 'c') && a[1] == ':' && (a.Length == 2 || a[2] == '\\' || a[2] == '/'))
                return hostC + a.Substring(2).Replace('\\', '/');
            return a;
        }

        // The command's file on the target: as given, in the working directory, on PATH; each also without ".exe".
        private static string FindFile(string name, string dir)
        {
            name = name.Replace('\\', '/');
            var names = new List<string> { name };
            if (name.EndsWith(".exe", StringComparison.OrdinalIgnoreCase)) names.Add(name.Substring(0, name.Length - 4));
            string[] path = (Environment.GetEnvironmentVariable("PATH") ?? "").Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string n in names)
            {
                if (Path.IsPathRooted(n)) { if (File.Exists(n)) return n; continue; }
                foreach (string folder in new[] { Environment.CurrentDirectory, dir }.Concat(n.Contains('/') ? new string[0] : path))
                    if (File.Exists(Path.Combine(folder, n))) return Path.GetFullPath(Path.Combine(folder, n));
            }
            return null;
        }

        // The local file -c copies: as given, as MONO_IOMAP reads a Windows path (no drive letter, / separators), on PATH.
        private static string FindLocal(string name)
        {
            if (File.Exists(name)) return Path.GetFullPath(name);
            string unix = name.Replace('\\', '/');
            if (unix.Length >= 2 && unix[1] == ':') unix = unix.Substring(2);
            if (File.Exists(unix)) return Path.GetFullPath(unix);
            foreach (string folder in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries))
                if (File.Exists(Path.Combine(folder, Path.GetFileName(unix)))) return Path.Combine(folder, Path.GetFileName(unix));
            return null;
        }

        private static bool IsManaged(string file)
        {
            try { AssemblyName.GetAssemblyName(file); return true; }
            catch (Exception) { return false; }
        }

        // Mono splits ProcessStartInfo.Arguments with shell rules: single quotes keep each argument whole.
        private static string Quote(string a)
        {
            return "'" + a.Replace("'", "'\\''") + "'";
        }

        private static string Joined(IEnumerable<string> args)
        {
            return string.Concat(args.Select(a => " " + Quote(a)));
        }

        private static bool IsThisMachine(string host)
        {
            string name = host.Trim().TrimStart('[').TrimEnd(']');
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
            if (IPAddress.IsLoopback(address)) return true;
            byte[] bytes = address.GetAddressBytes();
            return NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Any(u => u.Address.GetAddressBytes().SequenceEqual(bytes));
        }
    }
}
