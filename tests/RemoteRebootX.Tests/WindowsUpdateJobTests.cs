/*
 * Tests the Windows Update jobs on two loopback rows by invoking WSUSInstallDownloadedUpdates on
 * worker threads and checking the grid afterwards. The constructor redirects the form's remote
 * folder fields to a folder unique to each test. Helpers write each host's updates.txt, read the
 * update states back, and read the reboot, WSUS message and progress columns by index. The
 * shutdown log is counted before each run and only lines added after that count are compared. The
 * log tests press the view handlers and inspect the Form_LogViewer windows they open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RemoteRebootX;
using Xunit;

namespace RemoteRebootX.Tests
{
    /// <summary>
    /// The Windows Update jobs: WSUSInstallDownloadedUpdates as the click actions start it after their confirmation
    /// box (on a pool thread, with the row's host and blank credentials), on the rows localhost and 127.0.0.1, through
    /// the psexec.exe stand-in and the update agent stand-in beside the program; then the two "view log" jobs.
    /// Each test works in its own folder C$\Temp\rrx-wu-... on the stand-in hosts.
    /// </summary>
    public sealed class WindowsUpdateJobTests : IDisposable
    {
        /// <summary>
        /// A new name for each test instance, which xUnit creates per test, so tests never share
        /// files.
        /// </summary>
        readonly string work = "Temp\\rrx-wu-" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Hosts here are separated by a newline instead of a space, and rows 0 and 1 are selected
        /// for the menu and view actions.
        /// </summary>
        readonly Form_Main form = Reach.OpenWith("localhost\n127.0.0.1", 0, 1);

        public WindowsUpdateJobTests()
        {
            // The three notations must name the same folder, since copying uses the C$ form while
            // starting the agent and its log path use the C: forms.
            Reach.Set(form, "remoteDirectoryColonNotation", "C:\\" + work);
            Reach.Set(form, "remoteDirectoryDollarSignNotation", "C$\\" + work);
            Reach.Set(form, "remoteDirectoryColonNotationWithQuotes", "\"C:\\" + work + "\"");
            // The agent's log file is named from this field, so it becomes rrx-agent.log.
            Reach.Set(form, "baseFileName", "rrx-agent");
        }

        public void Dispose()
        {
            // ToList copies the open viewers first, because closing one changes
            // Application.OpenForms while it is being enumerated.
            foreach (Form viewer in Application.OpenForms.OfType<Form_LogViewer>().ToList())
                viewer.Close();
            form.Dispose();
            foreach (int row in new[] { 0, 1 })
                if (Directory.Exists(Folder(row)))
                    Directory.Delete(Folder(row), true);
        }

        /// <summary>
        /// Index-aligned with the grid rows, so Hosts[row] is the host in that row.
        /// </summary>
        static readonly string[] Hosts = { "localhost", "127.0.0.1" };

        // The target's working directory as the stand-ins see it.
        string Folder(int row) => "/" + Hosts[row] + "/C$/" + work.Replace('\\', '/');

        /// <summary>
        /// Writes one update per line with '|'-separated fields; a fifth field, when present, is
        /// the update's state.
        /// </summary>
        void Updates(int row, string list)
        {
            Directory.CreateDirectory(Folder(row));
            File.WriteAllText(Path.Combine(Folder(row), "updates.txt"), list);
        }

        /// <summary>
        /// Takes the fifth field, or "" when a line has none; for example "KB2|Two|7|False" gives
        /// "" and "KB3|Three|1|False|Installed" gives "Installed".
        /// </summary>
        string[] UpdateStates(int row) => File.ReadAllLines(Path.Combine(Folder(row), "updates.txt")).Select(l => l.Split('|').ElementAtOrDefault(4) ?? "").ToArray();

        // The agent's path on the target, as PsExec names it in its last line.
        string Agent(string script) => "C:\\" + work + "\\" + script;

        /// <summary>
        /// Column 5 is columnWSUSMessages in the order that StartTests checks; 6 and 4 below are
        /// the install progress and reboot message columns.
        /// </summary>
        string WSUS(int row) => Convert.ToString(Reach.Grid(form)[5, row].Value);

        string Progress(int row) => Convert.ToString(Reach.Grid(form)[6, row].Value);

        string Reboot(int row) => Convert.ToString(Reach.Grid(form)[4, row].Value);

        /// <summary>
        /// The log lives under HOME and persists across tests, so every caller counts its lines
        /// before a run.
        /// </summary>
        static string ShutdownLogFile => Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".wmi-standin", "shutdown.log");

        /// <summary>
        /// Returns an empty array when the file does not exist yet, so the first test's baseline
        /// count is 0.
        /// </summary>
        static string[] ShutdownLog() => File.Exists(ShutdownLogFile) ? File.ReadAllLines(ShutdownLogFile) : new string[0];

        // Runs the job on both rows at once, (script, action, reboot if required, shutdown after) for each; returns what it returned.
        int[] Run(params (string script, string action, bool reboot, bool shutdown)[] jobs)
        {
            // The entries stay null until a job returns its boxed exit code, which lets the wait
            // below tell when both rows are done.
            object[] results = new object[jobs.Length];
            for (int row = 0; row < jobs.Length; row++)
            {
                // A per-iteration copy, so each closure keeps its own row and not the loop
                // variable's final value.
                int r = row;
                System.Threading.ThreadPool.QueueUserWorkItem(_ => results[r] = Reach.Call(form, "WSUSInstallDownloadedUpdates", Hosts[r], r, jobs[r].script, jobs[r].action, jobs[r].reboot, jobs[r].shutdown, "", "", ""));
            }
            // Fails the test after 60 s; Cast<int> then unboxes the exit codes in row order.
            Assert.True(Reach.WaitFor(() => results.All(x => x != null), 60));
            return results.Cast<int>().ToArray();
        }

        [Fact]
        public void DownloadCopiesTheAgentShowsItsProgressAndMarksTheUpdatesDownloaded()
        {
            // Row 0's two updates have no state yet; row 1's only update is already installed.
            Updates(0, "KB1|One|5|True\nKB2|Two|7|False\n");
            Updates(1, "KB3|Three|1|False|Installed\n");

            // Actions > Windows Update > Download available updates, its confirmation answered
            form.rowActionIntervalSecondsGlobal = 0;
            Reach.Answer("OK");
            // The menu item starts both selected rows, and its confirmation box is answered by the
            // timer armed just above.
            Reach.Get<ToolStripMenuItem>(form, "downloadAvailableUpdatesToolStripMenuItem").PerformClick();
            Assert.True(Reach.WaitFor(() => WSUS(0).StartsWith("Exit Code") && WSUS(1).StartsWith("Exit Code"), 60));

            Assert.StartsWith("Exit Code: 0. Output: Downloaded 2 updates. - ", WSUS(0));
            // The progress fields are joined by '#', and the third names the last update handled,
            // KB2 here.
            Assert.Equal("Download Complete#100#KB2 Two#-1#-1#-1", Progress(0));
            Assert.Equal(new[] { "Downloaded", "Downloaded" }, UpdateStates(0));
            Assert.StartsWith("Exit Code: 0. Output: No updates to download. - ", WSUS(1));
            Assert.Equal("", Progress(1));
            // The agent is copied even to a host with nothing to download.
            Assert.True(File.Exists(Path.Combine(Folder(1), "BatchPatchWUA.exe")));
            // the agent logs under the program's baseFileName
            Assert.EndsWith(" No updates to download.", File.ReadAllLines(Path.Combine(Folder(1), "rrx-agent.log")).Last());
            Assert.True(Reach.Grid(form).Columns[6].Visible);
        }

        // Install downloaded (1) and download and install (2): row 0 with "reboot if required", row 1 without.
        [Theory]
        [InlineData("1", "Installed 1 updates. Reboot required.", "KB1 One", "Installed|")]
        [InlineData("2", "Installed 2 updates. Reboot required.", "KB2 Two", "Installed|Installed")]
        public void InstallRebootsWhenTheAgentSaysARebootIsRequiredAndItWasAsked(string action, string result, string last, string states)
        {
            // On both rows only KB1 is downloaded, so action "1" installs KB1 alone and "2"
            // installs both.
            Updates(0, "KB1|One|5|True|Downloaded\nKB2|Two|7|False\n");
            Updates(1, "KB1|One|5|True|Downloaded\nKB2|Two|7|False\n");
            int logLines = ShutdownLog().Length;

            // Both rows exit 10, and the status text then names the agent path and host; only row
            // 0 asked for a reboot.
            Assert.Equal(new[] { 10, 10 }, Run(("BatchPatchWUA.exe", action, true, false), ("BatchPatchWUA.exe", action, false, false)));

            for (int row = 0; row < 2; row++)
            {
                Assert.StartsWith("Exit Code: 10. " + Agent("BatchPatchWUA.exe") + " exited on " + Hosts[row] + " with error code 10. Output: " + result + " - ", WSUS(row));
                Assert.Equal("Installation Complete#100#" + last + "#-1#-1#-1", Progress(row));
                Assert.Equal(states, string.Join("|", UpdateStates(row)));
            }
            Assert.StartsWith("Reboot initiated successfully - ", Reboot(0));
            Assert.Equal("", Reboot(1));
            // Only row 0 adds a line to the shutdown log: after the first 20 characters it reads
            // "localhost 2".
            Assert.Equal(new[] { "localhost 2" }, ShutdownLog().Skip(logLines).Select(l => l.Substring(20)));
        }

        [Fact]
        public void InstallAndDownloadAndInstallPlusShutdownShutTheHostDownAfterwards()
        {
            Updates(0, "KB1|One|5|False|Downloaded\n");
            Updates(1, "KB1|One|5|True\n");
            int logLines = ShutdownLog().Length;

            // Row 0 exits 0 and row 1 exits 10, yet both shut down, so shutdown does not depend on
            // whether a reboot is required.
            Assert.Equal(new[] { 0, 10 }, Run(("BatchPatchWUA.exe", "1", false, true), ("BatchPatchWUA.exe", "2", false, true)));

            Assert.StartsWith("Exit Code: 0. Output: Installed 1 updates. No reboot required. - ", WSUS(0));
            Assert.StartsWith("Exit Code: 10. " + Agent("BatchPatchWUA.exe") + " exited on 127.0.0.1 with error code 10. Output: Installed 1 updates. Reboot required. - ", WSUS(1));
            Assert.StartsWith("Shutdown initiated successfully - ", Reboot(0));
            Assert.StartsWith("Shutdown initiated successfully - ", Reboot(1));
            // The two rows run at the same time, so their log lines can come in either order and
            // are sorted before comparing.
            Assert.Equal(new[] { "127.0.0.1 1", "localhost 1" }, ShutdownLog().Skip(logLines).Select(l => l.Substring(20)).OrderBy(l => l, StringComparer.Ordinal));
        }

        // The "alternate method (no progress bar)" items start the agent under its other name, which writes no progress.
        [Fact]
        public void AlternateMethodRunsTheOtherAgentWithoutProgressAndNoRebootWhenNoneIsRequired()
        {
            Updates(0, "KB1|One|5|False|Downloaded\n");
            Updates(1, "KB1|One|5|True\n");
            int logLines = ShutdownLog().Length;

            // Row 0 asks for a reboot but exits 0, reporting that no reboot is required, so none
            // follows; row 1 runs action "0", which downloads.
            Assert.Equal(new[] { 0, 0 }, Run(("BatchPatchWUAv.exe", "1", true, false), ("BatchPatchWUAv.exe", "0", false, false)));

            Assert.StartsWith("Exit Code: 0. Output: Installed 1 updates. No reboot required. - ", WSUS(0));
            Assert.StartsWith("Exit Code: 0. Output: Downloaded 1 updates. - ", WSUS(1));
            Assert.Equal("", Progress(0) + Progress(1));
            Assert.True(File.Exists(Path.Combine(Folder(0), "BatchPatchWUAv.exe")));
            // Only the agent that was named is copied.
            Assert.False(File.Exists(Path.Combine(Folder(0), "BatchPatchWUA.exe")));
            Assert.Equal("", Reboot(0));
            Assert.Empty(ShutdownLog().Skip(logLines));
        }

        // An agent that fails on the target is reported in red and neither reboots nor shuts down; one that cannot be
        // copied there is reported in orange and not started.
        [Fact]
        public void AFailedRunIsReportedAndNeitherRebootsNorShutsDown()
        {
            Updates(0, "KB1|One|5|True|Downloaded\n");
            // A directory takes the log file's name, and row 0's agent then exits 1.
            Directory.CreateDirectory(Path.Combine(Folder(0), "rrx-agent.log"));
            int logLines = ShutdownLog().Length;

            // Both rows ask for a reboot and a shutdown, so the empty reboot cells and unchanged
            // log show that a failure blocks both.
            Assert.Equal(new[] { 1, 1 }, Run(("BatchPatchWUA.exe", "1", true, true), ("NoSuchAgent.exe", "2", true, true)));

            Assert.StartsWith("Exit Code: 1. " + Agent("BatchPatchWUA.exe") + " exited on localhost with error code 1 - ", WSUS(0));
            Assert.Equal(Color.Red, Reach.Grid(form)[5, 0].Style.ForeColor);
            Assert.StartsWith("Failed to execute NoSuchAgent.exe.  Could not find file ", WSUS(1));
            Assert.Equal(Color.Orange, Reach.Grid(form)[5, 1].Style.ForeColor);
            Assert.Equal("", Reboot(0) + Reboot(1));
            Assert.Empty(ShutdownLog().Skip(logLines));
        }

        [Fact]
        public void ViewLogShowsEachHostsAgentLogInAViewer()
        {
            for (int row = 0; row < 2; row++)
            {
                Directory.CreateDirectory(Folder(row));
                // Each host's log holds its own name, which lets every viewer's text be matched to
                // its host.
                File.WriteAllText(Path.Combine(Folder(row), "rrx-agent.log"), "log of " + Hosts[row] + "\n");
            }

            Reach.Call(form, "wSUSViewBatchPatchLogClick");

            // One viewer opens for each selected row; they open off the test thread, so the count
            // is polled.
            Assert.True(Reach.WaitFor(() => Application.OpenForms.OfType<Form_LogViewer>().Count() == 2));
            foreach (Form_LogViewer viewer in Application.OpenForms.OfType<Form_LogViewer>())
            {
                string host = Reach.Get<TextBox>(viewer, "textBoxHost").Text;
                Assert.Equal(@"\\" + host + @"\C$\" + work + @"\rrx-agent.log", Reach.Get<TextBox>(viewer, "textBoxFilePath").Text);
                // The file is written with '\n', but the viewer shows lines ending in
                // Environment.NewLine.
                Assert.Equal("log of " + host + Environment.NewLine, Reach.Get<TextBox>(viewer, "textBoxLog").Text);
            }
        }

        [Fact]
        public void ViewWindowsUpdateLogShowsTheFileOrTellsInOrangeThatItIsMissing()
        {
            string present = "/localhost/C$/Windows/WindowsUpdate.log";
            Directory.CreateDirectory(Path.GetDirectoryName(present));
            // Appended rather than written, since the file is shared across tests; the unique work
            // text is the marker the viewer must end with.
            File.AppendAllText(present, "entry " + work + "\n");
            File.Delete("/127.0.0.1/C$/Windows/WindowsUpdate.log");

            Reach.Call(form, "wSUSViewWindowsLogClick");

            // The two rows finish independently, so the wait holds until both the viewer and row
            // 1's message have appeared.
            Assert.True(Reach.WaitFor(() => Application.OpenForms.OfType<Form_LogViewer>().Any() && WSUS(1) != ""));
            // Single also checks that the failed row opened no viewer.
            Form_LogViewer viewer = Application.OpenForms.OfType<Form_LogViewer>().Single();
            Assert.Equal("localhost", Reach.Get<TextBox>(viewer, "textBoxHost").Text);
            Assert.Equal(@"\\localhost\C$\Windows\WindowsUpdate.log", Reach.Get<TextBox>(viewer, "textBoxFilePath").Text);
            Assert.EndsWith("entry " + work + Environment.NewLine, Reach.Get<TextBox>(viewer, "textBoxLog").Text);
            Assert.StartsWith("Failed to read remote WSUS log.  Could not find file ", WSUS(1));
            Assert.Equal(Color.Orange, Reach.Grid(form)[5, 1].Style.ForeColor);
        }
    }
}
