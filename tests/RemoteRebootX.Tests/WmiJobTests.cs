/*
 * These xUnit tests drive the main form's WMI actions against two hosts, localhost, which answers,
 * and nosuchhost.invalid, which does not. They steer the host's answers through files in a folder
 * under HOME: sessions.txt and services.txt set what the host reports, while shutdown.log and
 * registry.txt record what it was told to do. Each test opens a form on one or two host rows
 * through Reach, runs an action either through the form or by name, and then checks the grid cell
 * of that row. Tests that write a control file rewrite or delete it so the next test sees its own
 * data.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace RemoteRebootX.Tests
{
    /// <summary>The WMI jobs against the System.Management stand-in: localhost answers, nosuchhost.invalid does not.</summary>
    public class WmiJobTests
    {
        /// <summary>
        /// The trailing backslash lets a value name be appended directly, giving lines such as the
        /// key path followed by "AutoAdminLogon=1".
        /// </summary>
        const string Winlogon = @"HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon\";

        static string StandIn(string file)
        {
            // Every control and log file lives in this one folder, so tests that run in order
            // share its contents.
            string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".wmi-standin");
            // CreateDirectory does nothing when the folder exists, so calling this helper for
            // every file name costs only a check.
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, file);
        }

        /// <summary>
        /// An empty array when the log was never written lets callers take Length as 0 instead of
        /// handling a missing file.
        /// </summary>
        static string[] ShutdownLog() => File.Exists(StandIn("shutdown.log")) ? File.ReadAllLines(StandIn("shutdown.log")) : new string[0];

        [Fact]
        public void RebootThenLastBootTimeShowsTheTimeOfTheReboot()
        {
            using (Form_Main form = Reach.OpenWith("localhost", 0))
            {
                DateTime before = DateTime.Now;
                Assert.Equal(0, Reach.Call(form, "RemoteRebootWMI", "localhost", 0, "", "", ""));
                Assert.StartsWith("Reboot initiated successfully - ", Reach.Cell(form, 0, "RebootMessagesColumn"));
                Assert.EndsWith(" localhost 2", ShutdownLog().Last());

                Reach.Call(form, "getLastBootTimeClickAction");
                string shown = Reach.WaitForResult(form, 0, "LastBootTimeColumn");
                // The cell shows the time only to the minute, so either the minute before the call
                // or the minute after the result is accepted; for example, a start at 10:59:59.8
                // and a finish at 11:00:00.3 allow "…10:59" or "…11:00".
                Assert.Contains(shown, new[] { before, DateTime.Now }.Select(t => t.ToString("MM/dd/yy HH:mm", System.Globalization.CultureInfo.InvariantCulture)));
            }
        }

        // As the Actions menu starts it: the action runs on a pool thread and writes the grid only through Invoke.
        [Fact]
        public void RebootFromTheMenuWritesTheGridOnlyOnItsOwnThread()
        {
            using (Form_Main form = Reach.OpenWith("localhost", 0))
            {
                bool offThread = false;
                // With |= one change made while InvokeRequired is true keeps the flag true, even
                // if later changes run on the grid's own thread.
                Reach.Grid(form).CellValueChanged += (s, e) => offThread |= Reach.Grid(form).InvokeRequired;
                // The menu action asks for confirmation, so an "OK" answer is queued before the
                // click.
                Reach.Answer("OK");
                form.rebootWMIClick();
                Assert.StartsWith("Reboot initiated successfully - ", Reach.WaitForResult(form, 0, "RebootMessagesColumn"));
                Assert.False(offThread);
            }
        }

        // Without force the stand-in host refuses while users are logged on (1191) or the console is locked (1271).
        [Theory]
        [InlineData("RemoteRebootWMIForceIfRequired", "localhost", "alice", 1191, "Reboot (force) initiated successfully", "localhost 6")]
        [InlineData("RemoteShutdownWMI", "localhost", "alice|Locked", 1271, "Console is locked.  Please try shutdown (force)", null)]
        [InlineData("RemoteShutdownWMIForce", "nosuchhost.invalid", "", 1, "The RPC server is unavailable. (Exception from HRESULT: 0x800706BA)", null)]
        public void RebootMessagesFollowTheReturnCode(string method, string host, string sessions, int returned, string message, string logged)
        {
            File.WriteAllText(StandIn("sessions.txt"), sessions);
            try
            {
                using (Form_Main form = Reach.OpenWith(host))
                {
                    // Only lines appended after this count are compared, so entries left by
                    // earlier tests do not count.
                    int logLines = ShutdownLog().Length;
                    Assert.Equal(returned, Reach.Call(form, method, host, 0, "", "", ""));
                    Assert.StartsWith(message + " - ", Reach.Cell(form, 0, "RebootMessagesColumn"));
                    // The first 20 characters of each new line are dropped before comparing.
                    // SingleOrDefault gives null when the call logged nothing, which the refused
                    // and unreachable cases expect, and it throws if more than one line was added.
                    Assert.Equal(logged, ShutdownLog().Skip(logLines).Select(l => l.Substring(20)).SingleOrDefault());
                }
            }
            finally
            {
                // Deleting the file even when an assertion fails keeps these sessions from leaking
                // into other tests.
                File.Delete(StandIn("sessions.txt"));
            }
        }

        [Fact]
        public void GetMacAddressShowsTheAdapterAddress()
        {
            using (Form_Main form = Reach.OpenWith("127.0.0.1", 0))
            {
                Reach.Call(form, "getMacAddressClickAction");
                Assert.Matches("^([0-9A-F]{2}:){5}[0-9A-F]{2}$", Reach.WaitForResult(form, 0, "macAddressColumn"));
            }
        }

        // The flag is True when the free MB are below globalCDriveSpaceWarningThreshold; an unreachable host gets the failure shape.
        [Fact]
        public void CDriveSpaceShowsTheUsedBarAndTheLowSpaceFlagFollowsTheThreshold()
        {
            // The two host names separated by a newline become row 0 (localhost) and row 1 (the
            // unreachable host).
            using (Form_Main form = Reach.OpenWith("localhost\nnosuchhost.invalid", 0))
            {
                // Free space can never be below 0 MB, so the flag must read False.
                form.globalCDriveSpaceWarningThreshold = 0;
                Reach.Call(form, "getCdriveSpaceClickAction");
                Assert.Matches(@"^used \([\d,]+MB / [\d,]+MB\)#\d*#False#-1#-1#-1$", Reach.WaitForResult(form, 0, "diskSpaceColumn"));

                // Any free amount is below int.MaxValue, so the same drive now yields True.
                form.globalCDriveSpaceWarningThreshold = int.MaxValue;
                Assert.EndsWith("#True#-1#-1#-1", (string)Reach.Call(form, "getRemoteCdriveSpaceWMI", "localhost", 0, "", "", ""));

                Reach.Call(form, "getRemoteCdriveSpaceWMI", "nosuchhost.invalid", 1, "", "", "");
                // A failure fills every field after the message with -1, keeping the same six
                // '#'-separated parts as a success.
                Assert.Equal("Failed to retrieve data#-1#-1#-1#-1#-1", Reach.Cell(form, 1, "diskSpaceColumn"));
            }
        }

        // The WHERE clause keeps automatic services that are stopped, starting or stopping; each is listed on its own line.
        [Fact]
        public void StoppedAutomaticServicesAreListedInRedOrReportedOk()
        {
            File.WriteAllLines(StandIn("services.txt"), new[] { "Spooler|Print Spooler|Auto|Stopped", "wuauserv|Windows Update|Auto|Start Pending", "W32Time|Windows Time|Manual|Stopped", "Dnscache|DNS Client|Auto|Running" });
            using (Form_Main form = Reach.OpenWith("localhost\nnosuchhost.invalid", 0))
            {
                Reach.Call(form, "getStoppedAutomaticServicesClickAction");
                // Only Auto services that are not running pass, so W32Time (Manual) and Dnscache
                // (Running) are left out, and Start Pending is shown as Starting.
                Assert.Equal("Print Spooler (Stopped)\nWindows Update (Starting)\n", Reach.WaitForResult(form, 0, "servicesColumn"));
                Assert.Equal(Color.Red, Reach.Grid(form)[Reach.Const("servicesColumn"), 0].Style.ForeColor);

                // With only a running service left, the query finds nothing and the OK text
                // replaces the list.
                File.WriteAllLines(StandIn("services.txt"), new[] { "Dnscache|DNS Client|Auto|Running" });
                Reach.Call(form, "getStoppedAutomaticServices", "localhost", 0, "", "", "");
                Assert.Equal("OK: All automatic services are started", Reach.Cell(form, 0, "servicesColumn"));

                Reach.Call(form, "getStoppedAutomaticServices", "nosuchhost.invalid", 1, "", "", "");
                Assert.Equal("The RPC server is unavailable", Reach.Cell(form, 1, "servicesColumn"));
            }
        }

        [Fact]
        public void AutologonKeysAreInsertedAndRemoved()
        {
            using (Form_Main form = Reach.OpenWith("localhost", 0))
            {
                form.rowActionIntervalSecondsGlobal = 0;
                form.insertAutologonRegistryKeysClickAction("kiosk", "S3cret", "LAB");
                // Contains is used because AllMessagesColumn can hold other text around this
                // message.
                Assert.True(Reach.WaitFor(() => Reach.Cell(form, 0, "AllMessagesColumn").Contains("Autologon: Autologon registry keys inserted successfully")));
                // The file holds one line per written value, in the order they were written.
                Assert.Equal(new[] { Winlogon + "AutoAdminLogon=1", Winlogon + "DefaultUserName=kiosk", Winlogon + "DefaultPassword=S3cret", Winlogon + "DefaultDomainName=LAB" }, File.ReadAllLines(StandIn("registry.txt")));

                Assert.Equal(0, Reach.Call(form, "removeAutoLogonRegistryKeys", "localhost", 0, "", "", ""));
                Assert.Empty(File.ReadAllLines(StandIn("registry.txt")));
            }
        }

        // No SQL Server runs here: the SqlException's errors are listed in column 9.
        [Fact]
        public void SqlServerStatusShowsTheSqlExceptionText()
        {
            using (Form_Main form = Reach.OpenWith("127.0.0.1", 0))
            {
                Reach.Call(form, "getSQLStatusToolStripMenuItem_Click", null, EventArgs.Empty);
                // "Error #0" marks the first entry of the exception's error list.
                Assert.StartsWith("Error #0 Message: ", Reach.WaitForResult(form, 0, "SQLStatusColumn", 60));
            }
        }
    }
}
