// Stands in for the Windows Update agent that the program's WSUS actions copy into the target's working directory
// and start there through PsExec, and for the target's Windows Update service behind it. The build makes it
// BatchPatchWUA.exe and a copy BatchPatchWUAv.exe (the "alternate method (no progress bar)" items start that one).
//   BatchPatchWUA.exe <action> <count> <baseFileName>
//   action        0 download the available updates, 1 install the downloaded ones, 2 search, download and install
//   count         allUpdates, or the most updates to take in this run
//   baseFileName  the agent's log is <baseFileName>.log in its folder
// Files in its own folder (the target's working directory, e.g. /<host>/C$/Program Files/RemoteRebootX):
//   updates.txt         the host's updates, one a line: KB|Title|SizeMB|RebootRequired[|State]
//                       e.g. "KB5001330|2021-04 Cumulative Update for Windows 10|90|True" (no '#' or '|' in a title).
//                       State is blank (available), Downloaded or Installed; the agent writes it back.
//                       No file: the host has no updates.
//   <baseFileName>.log  appended: one line per step, "yyyy-MM-dd HH:mm:ss text"
// and the host's C:\Windows\WindowsUpdate.log (the folder named C$ above its own), appended as the service does.
// Standard output, one a line:
//   progress  "Downloading#<percent>#<KB> <Title>#-1#-1#-1" or "Installing#..." (percent of this run's updates, as the
//             program's progress column draws it), at the end "Download Complete#100#..." or "Installation Complete#100#...";
//             BatchPatchWUAv.exe writes none
//   messages  any other line (no '#'); the last one is the result
// Exit code: 0 done, 10 done and a reboot is required, 87 wrong arguments (ERROR_INVALID_PARAMETER). (Windows
// installers tell a required reboot with 3010, which a Linux exit status, 0-255, cannot carry.)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace WindowsUpdateAgentStandIn
{
    internal static class Program
    {
        private static string folder, log, windowsUpdateLog;
        private static bool progressBar;

        private static int Main(string[] args)
        {
            string exe = Assembly.GetEntryAssembly().Location;
            folder = Path.GetDirectoryName(exe);
            progressBar = !Path.GetFileNameWithoutExtension(exe).EndsWith("v", StringComparison.OrdinalIgnoreCase);
            int count = int.MaxValue;
            if (args.Length != 3 || !new[] { "0", "1", "2" }.Contains(args[0]) || (args[1] != "allUpdates" && !int.TryParse(args[1], out count)))
            {
                Console.WriteLine("Usage: " + Path.GetFileName(exe) + " 0|1|2 allUpdates|<count> <baseFileName>");
                return 87;
            }
            log = Path.Combine(folder, args[2] + ".log");
            for (DirectoryInfo d = new DirectoryInfo(folder); d != null; d = d.Parent)
            {
                if (d.Name == "C$")
                {
                    Directory.CreateDirectory(Path.Combine(d.FullName, "Windows"));
                    windowsUpdateLog = Path.Combine(d.FullName, "Windows", "WindowsUpdate.log");
                    break;
                }
            }
            Log(Path.GetFileName(exe) + " " + string.Join(" ", args));

            string updatesFile = Path.Combine(folder, "updates.txt");
            List<string[]> updates = File.Exists(updatesFile)
                ? File.ReadAllLines(updatesFile).Where(l => l.Trim() != "").Select(l => l.Split('|').Concat(new[] { "", "", "", "", "" }).Take(5).ToArray()).ToList()
                : new List<string[]>();

            List<string[]> toDownload, toInstall;
            if (args[0] == "1")
            {
                toInstall = updates.Where(u => u[4] == "Downloaded").Take(count).ToList();
                toDownload = new List<string[]>();
                if (toInstall.Count == 0) return Result("No downloaded updates to install.", 0);
            }
            else
            {
                Message("Searching for updates...");
                toInstall = updates.Where(u => u[4] != "Installed").Take(count).ToList();
                toDownload = toInstall.Where(u => u[4] == "").ToList();
                Message("Found " + toInstall.Count + " updates.");
                if (args[0] == "0" && toDownload.Count == 0) return Result("No updates to download.", 0);
                if (toInstall.Count == 0) return Result("No updates to install.", 0);
            }

            if (toDownload.Count > 0)
            {
                Message("Downloading " + toDownload.Count + " updates (" + toDownload.Sum(u => Size(u)) + " MB)...");
                Step("Downloading", "Download Complete", toDownload, "Downloaded", updates, updatesFile);
            }
            if (args[0] == "0")
            {
                return Result("Downloaded " + toDownload.Count + " updates.", 0);
            }

            Message("Installing " + toInstall.Count + " updates...");
            Step("Installing", "Installation Complete", toInstall, "Installed", updates, updatesFile);
            bool reboot = toInstall.Any(u => u[3].Equals("True", StringComparison.OrdinalIgnoreCase));
            if (reboot)
            {
                WindowsUpdateLog("Reboot required");
            }
            return Result("Installed " + toInstall.Count + " updates. " + (reboot ? "Reboot required." : "No reboot required."), reboot ? 10 : 0);
        }

        // Marks each update with its new state in updates.txt, one at a time, with a progress line before each and at the end.
        private static void Step(string doing, string done, List<string[]> these, string state, List<string[]> updates, string updatesFile)
        {
            for (int i = 0; i < these.Count; i++)
            {
                Progress(doing, i * 100 / these.Count, these[i]);
                these[i][4] = state;
                File.WriteAllLines(updatesFile, updates.Select(u => string.Join("|", u).TrimEnd('|')));
                Log(state + " " + these[i][0] + " " + these[i][1]);
                WindowsUpdateLog((state == "Installed" ? "Install " : "Download ") + these[i][0] + " " + these[i][1] + ": Succeeded");
            }
            Progress(done, 100, these[these.Count - 1]);
        }

        private static int Size(string[] update)
        {
            int mb;
            return int.TryParse(update[2], out mb) ? mb : 0;
        }

        private static void Progress(string doing, int percent, string[] update)
        {
            if (progressBar)
            {
                Console.WriteLine(doing + "#" + percent + "#" + update[0] + " " + update[1] + "#-1#-1#-1");
            }
        }

        private static void Message(string text)
        {
            Console.WriteLine(text);
            Log(text);
        }

        private static int Result(string text, int exitCode)
        {
            Message(text);
            return exitCode;
        }

        private static void Log(string text)
        {
            File.AppendAllText(log, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + text + Environment.NewLine);
        }

        private static void WindowsUpdateLog(string text)
        {
            if (windowsUpdateLog != null)
            {
                File.AppendAllText(windowsUpdateLog, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " Agent " + text + Environment.NewLine);
            }
        }
    }
}
