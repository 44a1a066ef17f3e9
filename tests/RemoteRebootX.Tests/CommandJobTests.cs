using System;
using System.IO;
using System.Windows.Forms;
using RemoteRebootX;
using Xunit;

namespace RemoteRebootX.Tests
{
    /// <summary>
    /// Custom PsExec command, local command, patch deployment, wuauclt, kill update agent, remote desktop:
    /// each job's worker runs as its click action starts it after the confirmation box, on loopback rows,
    /// through the psexec.exe / mstsc.exe stand-ins beside the program.
    /// </summary>
    public class CommandJobTests
    {
        const string Messages = "AllMessagesColumn";

        static Form_Main OpenWithRows(string hosts)
        {
            Form_Main form = Reach.Open();
            form.dataGridView1_Populate(hosts);
            DataGridView grid = Reach.Grid(form);
            grid.ClearSelection();
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.Selected = true;
            }
            return form;
        }

        // The worker as the click actions start it: on a pool thread, the row's host and credential cells.
        static void RunForEachRow(Form_Main form, string worker, Func<int, object[]> args)
        {
            // The argument array is built here on the test thread, before queuing, so grid cells
            // are read outside the pool threads and each work item captures its own array rather
            // than the shared loop variable.
            for (int row = 0; row < Reach.Grid(form).Rows.Count; row++)
            {
                object[] a = args(row);
                System.Threading.ThreadPool.QueueUserWorkItem(_ => Reach.Call(form, worker, a));
            }
        }

        /// <summary>
        /// Host and WSUSMessage read cells by column position (0 and 5), so they depend on the
        /// grid's column order, unlike Reach.Cell, which goes by column name.
        /// </summary>
        static string Host(Form_Main form, int row) => Convert.ToString(Reach.Grid(form)[0, row].Value);

        static string WSUSMessage(Form_Main form, int row) => Convert.ToString(Reach.Grid(form)[5, row].Value);

        // A script on PATH standing for a Windows tool on the target: records its arguments, exits 0.
        static string ToolOnPath(string name, string log)
        {
            // The folder is new for each call, and it is put in front of PATH so this script is
            // found before any other tool of that name; the caller must restore PATH. The script
            // appends "$*" (all its arguments joined by spaces) and a newline to the log, and
            // prints "done", which the tests then see as "Output: done".
            string dir = Path.Combine(Path.GetTempPath(), "rrx-tools-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, name), "#!/bin/sh\necho \"$*\" >> '" + log + "'\necho done\n");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
            return dir;
        }

        [Fact]
        public void CustomPsExecCommandFromItsDialogRunsOnEachRowWithExitCodeAndOutput()
        {
            using (Form_Main form = OpenWithRows("localhost 127.0.0.1"))
            {
                Reach.Call(form, "setCustomPsExecCommandClick");
                Form dialog = Reach.Get<Form>(form, "customPsExecForm");
                Reach.Get<TextBox>(dialog, "textBoxCommand").Text = "cmd /c \"echo out; exit 3\"";
                Reach.Call(dialog, "buttonOK_Click", null, EventArgs.Empty);

                // Arguments in the worker's order: host, the row's customPsExecColumn cell (filled
                // when the dialog's OK was handled), three empty strings and the row index, which
                // tells the worker which row to write to.
                RunForEachRow(form, "executeCustomPsExecCommand", r => new object[] { Host(form, r), Reach.Cell(form, r, "customPsExecColumn"), "", "", "", r });

                // The test asserts on WaitFor's result, so a row that never gets a message fails
                // here rather than in Contains.
                Assert.True(Reach.WaitFor(() => Reach.Cell(form, 0, Messages) != "" && Reach.Cell(form, 1, Messages) != ""));
                Assert.Contains("Custom PsExec Command: Exit Code: 3. cmd exited on localhost with error code 3. Output: out", Reach.Cell(form, 0, Messages));
                Assert.Contains("Custom PsExec Command: Exit Code: 3. cmd exited on 127.0.0.1 with error code 3. Output: out", Reach.Cell(form, 1, Messages));
            }
        }

        [Fact]
        public void PsExecReportsWhyItCouldNotRunAndPassesItsOptionsToTheTarget()
        {
            string log = Path.GetTempFileName();
            string oldPath = Environment.GetEnvironmentVariable("PATH");
            string tools = ToolOnPath("wuauclt", log);
            try
            {
                using (Form_Main form = OpenWithRows("nosuchhost.invalid localhost"))
                {
                    // the wuauclt menu items hand "-s " + their command to executeCustomPsExecCommand
                    RunForEachRow(form, "executeCustomPsExecCommand", r => new object[] { Host(form, r), "-s wuauclt.exe /reportnow", "", "", "", r });

                    Assert.True(Reach.WaitFor(() => Reach.Cell(form, 0, Messages) != "" && Reach.Cell(form, 1, Messages) != ""));
                    // The .invalid top-level domain is reserved and never resolves, so row 0
                    // reports exit code 53 and never reaches the tool; only the localhost row runs
                    // the script.
                    Assert.Contains("Exit Code: 53. Could not start PSEXESVC service on nosuchhost.invalid: The network path was not found", Reach.Cell(form, 0, Messages));
                    Assert.Contains("Exit Code: 0. Output: done", Reach.Cell(form, 1, Messages));
                    // One line only, from the localhost row; it holds "/reportnow", which shows
                    // that "-s" and the program name were not passed on to the tool as arguments.
                    Assert.Equal("/reportnow\n", File.ReadAllText(log));
                }
            }
            finally
            {
                // PATH is process-wide, so it is restored in finally even when an assertion fails;
                // otherwise later tests would still find the recording script.
                Environment.SetEnvironmentVariable("PATH", oldPath);
                Directory.Delete(tools, true);
                File.Delete(log);
            }
        }

        [Fact]
        public void LocalCommandRunsHereOncePerRowWithExitCodeOutputAndErrors()
        {
            using (Form_Main form = OpenWithRows("localhost 127.0.0.1"))
            {
                Reach.Call(form, "setLocalProcessClick");
                Form dialog = Reach.Get<Form>(form, "localProcessForm");
                Reach.Get<TextBox>(dialog, "textBoxCommand").Text = "sh -c \"echo out; echo err >&2; exit 4\"";
                Reach.Call(dialog, "buttonOK_Click", null, EventArgs.Empty);

                RunForEachRow(form, "executeLocalProcess", r => new object[] { Host(form, r), Reach.Cell(form, r, "localProcessColumn"), "", "", "", r });

                Assert.True(Reach.WaitFor(() => Reach.Cell(form, 0, Messages) != "" && Reach.Cell(form, 1, Messages) != ""));
                // In the expected text the stderr line "err" comes before "Output:", and both rows
                // give the same text because the command runs on this machine for each of them.
                Assert.Contains("Local Command: Exit Code: 4. err. Output: out", Reach.Cell(form, 0, Messages));
                Assert.Contains("Local Command: Exit Code: 4. err. Output: out", Reach.Cell(form, 1, Messages));
            }
        }

        [Fact]
        public void LocalCommandTakesAQuotedProgramAndReportsOneThatCannotStart()
        {
            using (Form_Main form = OpenWithRows("localhost 127.0.0.1"))
            {
                // Indexed by row: row 0 is a quoted program path with two spaces between its
                // arguments, and the expected "a b" shows the arguments split on whitespace; row 1
                // names a program that cannot start.
                string[] commands = { "\"/bin/echo\" a  b", "no-such-program-rrx --x" };
                RunForEachRow(form, "executeLocalProcess", r => new object[] { Host(form, r), commands[r], "", "", "", r });

                Assert.True(Reach.WaitFor(() => Reach.Cell(form, 0, Messages) != "" && Reach.Cell(form, 1, Messages) != ""));
                Assert.EndsWith("Local Command: Exit Code: 0. Output: a b", Reach.Cell(form, 0, Messages));
                Assert.Contains("Local Command Error: ", Reach.Cell(form, 1, Messages));
            }
        }

        [Fact]
        public void PatchDeploymentCopiesTheFolderToTheTargetAndRunsTheInstallerThere()
        {
            string folder = Path.Combine(Path.GetTempPath(), "rrx-patch-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "sub", "file.txt"), "data");
            // The installer echoes its arguments, prints its working directory and reads the file
            // in the subfolder, so a single output checks the parameters, where the installer ran
            // and that the subfolder was copied.
            File.WriteAllText(Path.Combine(folder, "install.sh"), "#!/bin/sh\necho \"installing $*\"\npwd\ncat sub/file.txt\n");
            // The GUID keeps the working folder unique, and it is written with backslashes as the
            // program's Windows-style settings expect.
            string work = "Temp\\rrx-work-" + Guid.NewGuid().ToString("N");
            try
            {
                using (Form_Main form = OpenWithRows("localhost 127.0.0.1"))
                {
                    // All three notations name the same folder; for localhost the copy is expected
                    // under "/localhost/C$/Temp/rrx-work-<guid>", which is what pwd prints.
                    Reach.Set(form, "remoteDirectoryColonNotation", "C:\\" + work);
                    Reach.Set(form, "remoteDirectoryDollarSignNotation", "C$\\" + work);
                    Reach.Set(form, "remoteDirectoryColonNotationWithQuotes", "\"C:\\" + work + "\"");
                    Reach.Get<ToolStripMenuItem>(form, "createmodifyPatchDeploymentToolStripMenuItem").PerformClick();
                    Form dialog = Reach.Get<Form>(form, "customPatchDeploymentForm");
                    Reach.Get<TextBox>(dialog, "textBoxFolder").Text = folder;
                    Reach.Get<TextBox>(dialog, "textBoxInstaller").Text = "install.sh";
                    Reach.Get<TextBox>(dialog, "textBoxParameters").Text = "/quiet";
                    Reach.Call(dialog, "buttonOK_Click", null, EventArgs.Empty);

                    RunForEachRow(form, "executePatchInstallation", r => new object[] { Host(form, r), Reach.Cell(form, r, "customPatchInstallerColumn"), Reach.Cell(form, r, "customPatchColumn"), "", "", "", r });

                    // The installer's three output lines are expected to be joined by " | ", e.g.
                    // "installing /quiet | /localhost/C$/Temp/rrx-work-… | data".
                    Func<int, string> expected = r => "Patch Deployment: Exit Code: 0. Output: installing /quiet | /" + Host(form, r) + "/C$/" + work.Replace('\\', '/') + " | data";
                    // The wait is for "Exit Code" rather than for any text, since the cell can
                    // hold earlier text (such as "Executing") before the result arrives.
                    Assert.True(Reach.WaitFor(() => Reach.Cell(form, 0, Messages).Contains("Exit Code") && Reach.Cell(form, 1, Messages).Contains("Exit Code")));
                    // The first ten characters of the cell are skipped, and the rest must begin
                    // with the expected text.
                    Assert.StartsWith(expected(0), Reach.Cell(form, 0, Messages).Substring(10));
                    Assert.StartsWith(expected(1), Reach.Cell(form, 1, Messages).Substring(10));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
                // The copies are deleted for each host, because each row has its own target
                // folder.
                foreach (string host in new[] { "localhost", "127.0.0.1" })
                {
                    if (Directory.Exists("/" + host + "/C$/" + work.Replace('\\', '/')))
                        Directory.Delete("/" + host + "/C$/" + work.Replace('\\', '/'), true);
                }
            }
        }

        [Fact]
        public void PatchDeploymentFromAMissingFolderStopsBeforePsExec()
        {
            using (Form_Main form = OpenWithRows("localhost"))
            {
                Reach.Set(form, "remoteDirectoryDollarSignNotation", "C$\\Temp\\rrx-unused");
                // Called directly on the test thread, not queued, so the cell is already set when
                // the call returns and no wait is needed.
                Reach.Call(form, "executePatchInstallation", "localhost", "install.sh", "/nonexistent/rrx-patch", "", "", "", 0);

                Assert.Contains("Patch Deployment Error: ", Reach.Cell(form, 0, Messages));
                Assert.DoesNotContain("Executing", Reach.Cell(form, 0, Messages));
                // The target folder is never created, which shows the error comes before any
                // copying.
                Assert.False(Directory.Exists("/localhost/C$/Temp/rrx-unused"));
            }
        }

        [Fact]
        public void KillUpdateAgentRunsTaskkillForTheAgentOnTheTargetIntoTheWSUSColumn()
        {
            string log = Path.GetTempFileName();
            string oldPath = Environment.GetEnvironmentVariable("PATH");
            string tools = ToolOnPath("taskkill", log);
            try
            {
                using (Form_Main form = OpenWithRows("localhost 127.0.0.1"))
                {
                    // This worker takes one argument fewer than the others: host, three empty
                    // strings and the row index.
                    RunForEachRow(form, "taskKillBatchPatchWUA", r => new object[] { Host(form, r), "", "", "", r });

                    Assert.True(Reach.WaitFor(() => WSUSMessage(form, 0) != "" && WSUSMessage(form, 1) != ""));
                    Assert.StartsWith("Kill remote update agent process: Exit Code: 0. Output: done - ", WSUSMessage(form, 0));
                    Assert.StartsWith("Kill remote update agent process: Exit Code: 0. Output: done - ", WSUSMessage(form, 1));
                    // One line per row, in either order; the wildcard name matches both agent
                    // builds, BatchPatchWUA.exe and BatchPatchWUAv.exe.
                    Assert.Equal("/F /IM BatchPatchWUA*\n/F /IM BatchPatchWUA*\n", File.ReadAllText(log));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", oldPath);
                Directory.Delete(tools, true);
                File.Delete(log);
            }
        }

        [Fact]
        public void RemoteDesktopButtonOpensASessionToEachSelectedHost()
        {
            string log = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".mstsc-standin", "sessions.log");
            if (File.Exists(log))
                File.Delete(log);
            using (Form_Main form = OpenWithRows("localhost 127.0.0.1"))
            {
                Reach.Get<ToolStripButton>(form, "toolStripButtonRemoteDesktopConnection").PerformClick();

                // Sessions are started without the click waiting for them, so the test polls until
                // there is one line per selected host. Each line begins with a time and a space,
                // hence the " /v:" in the checks.
                Assert.True(Reach.WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length == 2));
                string sessions = File.ReadAllText(log);
                Assert.Contains(" /v:localhost", sessions);
                Assert.Contains(" /v:127.0.0.1", sessions);
            }
        }
    }
}
