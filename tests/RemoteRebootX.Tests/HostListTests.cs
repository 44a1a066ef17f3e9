/*
 * Exercises the main window's host list and window jobs by calling its handlers by name through
 * Reach and reading back grid cells, fields, the registry and network traffic. Each dialog is
 * opened through the handler that stores it in a field, filled in through its controls and
 * confirmed by calling its OK handler, which follows the path a user's clicks take. Tests that
 * touch the settings key under HKEY_CURRENT_USER delete it afterwards. The network tests use
 * loopback listeners: a UDP socket for Wake-on-LAN and a TCP listener posing as the web proxy for
 * update checks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using RemoteRebootX;
using Xunit;

namespace RemoteRebootX.Tests
{
    /// <summary>The host list and window jobs, run through the main window as Main creates it.</summary>
    public class HostListTests
    {
        static readonly EventArgs None = EventArgs.Empty;

        /// <summary>
        /// Replaces the grid's selection with exactly the given row indices, because the jobs below
        /// act on the selected rows.
        /// </summary>
        static void Select(Form_Main form, params int[] rows)
        {
            Reach.Grid(form).ClearSelection();
            foreach (int row in rows)
            {
                Reach.Grid(form).Rows[row].Selected = true;
            }
        }

        /// <summary>Opens a window through its handler (no message box before it) and hands back the form it keeps.</summary>
        static Form Window(Form_Main form, string handler, string field, params object[] args)
        {
            // The args match each handler's signature: a sender and EventArgs for menu clicks, and
            // nothing or a Point for others.
            Reach.Call(form, handler, args);
            return Reach.Get<Form>(form, field);
        }

        /// <summary>
        /// Passing false makes the delete do nothing when the key is absent, so this can run both
        /// before and after a test.
        /// </summary>
        static void ForgetSettings() => Registry.CurrentUser.DeleteSubKeyTree(@"Software\RemoteRebootX", false);

        [Fact]
        public void AddHostsDialogFillsMacAndNotesAndShowsNoMoreThanTheEvaluationLimit()
        {
            using (var form = Reach.Open())
            {
                // Building the dialog directly skips the evaluation notice, so no message box
                // needs an answer.
                var dialog = new Form_AddHosts(form);   // as importHostsToolStripMenuItem_Click opens it after the evaluation notice
                // Nine hosts are entered, each as host#MAC|note, with the MAC and the note
                // optional.
                Reach.Get<TextBox>(dialog, "textBoxHosts").Text = "pc1#00:11:22:33:44:55|rack 1\npc2|rack 2\npc3#AA-BB\npc4\npc5\npc6\npc7\npc8\npc9";
                Reach.Call(dialog, "buttonOK_Click", null, None);

                // Only as many rows as the evaluation limit allows are kept, and the title counts
                // those rows.
                Assert.Equal(form.numberOfHostsAllowedInEvalMode, Reach.Grid(form).Rows.Count);
                Assert.Equal(new[] { "pc1", "00:11:22:33:44:55", "rack 1" }, new[] { Reach.Cell(form, 0, "HostColumn"), Reach.Cell(form, 0, "macAddressColumn"), Reach.Cell(form, 0, "NotesColumn") });
                Assert.Equal(new[] { "pc2", "", "rack 2" }, new[] { Reach.Cell(form, 1, "HostColumn"), Reach.Cell(form, 1, "macAddressColumn"), Reach.Cell(form, 1, "NotesColumn") });
                // The MAC is stored exactly as typed, even in this short, dash-separated form.
                Assert.Equal("AA-BB", Reach.Cell(form, 2, "macAddressColumn"));
                Assert.EndsWith("(7 hosts)", form.Text);
            }
        }

        [Fact]
        public void LicenseInfoRefusesAnInventedKey()
        {
            using (var form = Reach.Open())
            {
                try
                {
                    // The key is invented, so confirming the dialog must leave the window in
                    // evaluation mode.
                    var dialog = Window(form, "licenseInfoToolStripMenuItem_Click", "licenseInfoForm", null, None);
                    Reach.Get<TextBox>(dialog, "textBoxFirstName").Text = "Ann";
                    Reach.Get<TextBox>(dialog, "textBoxLastName").Text = "Lee";
                    Reach.Get<TextBox>(dialog, "textBoxLicenseKey").Text = "0123456789abcdef0123456789abcdef";
                    Reach.Call(dialog, "button1_Click", null, None);

                    Assert.True(form.isEval);
                    Assert.Equal(-999, form.RemoteRebootXLicenseType);
                    Assert.True(form.linkLabelPurchase.Visible);
                    // Reopening the dialog must still ask for a key instead of showing the
                    // thank-you label.
                    dialog = Window(form, "licenseInfoToolStripMenuItem_Click", "licenseInfoForm", null, None);
                    Assert.True(Reach.Get<TextBox>(dialog, "textBoxLicenseKey").Visible);
                    Assert.False(Reach.Get<Label>(dialog, "labelThankYouForPurchasing").Visible);
                    dialog.Close();
                }
                finally
                {
                    // Clears the settings key whatever the outcome, so later tests never see
                    // anything this attempt stored.
                    ForgetSettings();
                }
            }
        }

        [Fact]
        public void PingingRepliesForLoopbackNamesFailsForAnUnknownNameAndStopsInItalics()
        {
            using (var form = Reach.Open())
            {
                // A DNS label holds 63 characters at most, so this name fails without asking any resolver.
                form.dataGridView1_Populate("localhost\n127.0.0.1\n" + new string('a', 64));
                // Pinging works on the selected rows, so all three are selected.
                Reach.Grid(form).SelectAll();
                // Replies arrive after startPinging returns, so WaitFor polls the cells until all
                // three hold their expected text.
                form.startPinging();

                Assert.True(Reach.WaitFor(() => Reach.Cell(form, 0, "PingReplyColumn").StartsWith("Reply from ")
                    && Reach.Cell(form, 1, "PingReplyColumn").StartsWith("Reply from 127.0.0.1")
                    && Reach.Cell(form, 2, "PingReplyColumn") == "Ping Failed: Could not find host."));
                // Stopping leaves the last reply in italics and unticks the row's ping box.
                form.stopPinging();
                Assert.True(Reach.Grid(form)[Reach.Const("PingReplyColumn"), 0].Style.Font.Italic);
                Assert.Equal("False", Reach.Cell(form, 0, "PingCheckBoxColumn"));
            }
        }

        [Fact]
        public void LogonCredentialsFillTheSelectedRowsAndIntegratedSecurityClearsThem()
        {
            using (var form = Reach.Open())
            {
                form.dataGridView1_Populate("pc1\npc2\npc3");
                // Only rows 0 and 1 are selected, so row 2 must stay blank after the dialog.
                Select(form, 0, 1);
                var dialog = Window(form, "showCredentialsFormClick", "credentialsForm");
                Reach.Get<TextBox>(dialog, "textBoxUsername").Text = "admin";
                Reach.Get<TextBox>(dialog, "textBoxPassword").Text = "s3cret";
                Reach.Get<TextBox>(dialog, "textBoxDomain").Text = "CORP";
                Reach.Call(dialog, "buttonOK_Click", null, None);

                foreach (int row in new[] { 0, 1 })
                {
                    // The logon account column joins the domain and the user name with a
                    // backslash.
                    Assert.Equal(new[] { "admin", "s3cret", "CORP", "CORP\\admin" }, new[] { Reach.Cell(form, row, "usernameColumn"),
                        Reach.Cell(form, row, "passwordColumn"), Reach.Cell(form, row, "domainColumn"), Reach.Cell(form, row, "logonAccountColumn") });
                }
                Assert.Equal("", Reach.Cell(form, 2, "usernameColumn"));

                Select(form, 0);
                dialog = Window(form, "showCredentialsFormClick", "credentialsForm");
                // Integrated security clears only the selected row 0, so row 1 keeps the
                // credentials written by the first dialog.
                Reach.Get<CheckBox>(dialog, "checkBoxIntegratedSecurity").Checked = true;
                Reach.Call(dialog, "buttonOK_Click", null, None);
                Assert.Equal("", Reach.Cell(form, 0, "passwordColumn") + Reach.Cell(form, 0, "logonAccountColumn"));
                Assert.Equal("admin", Reach.Cell(form, 1, "usernameColumn"));
            }
        }

        [Fact]
        public void SavedStateKeepsThePasswordEncryptedAndLoadsBackUpToTheEvaluationLimit()
        {
            // A unique name keeps parallel or repeated runs from sharing the file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".rrx");
            using (var form = Reach.Open())
            {
                form.dataGridView1_Populate("pc1#00:11:22:33:44:55|rack 1\npc2");
                Reach.Grid(form).SelectAll();
                // Gives both rows the same credentials, the way the credentials dialog would.
                form.populateCredentialsColumns("admin", "s3cret", "CORP", false);
                Reach.Grid(form).Rows.Add("pc3");   // its ping and password cells were never set
                // The export writes every row, including pc3, whose cells are null.
                Reach.Call(form, "exportQuickBootToXML", file);
            }
            string saved = File.ReadAllText(file);
            Assert.Contains("<columnHost>pc3</columnHost>", saved);
            // The password may appear only as Encrypt's output, never as plain text.
            Assert.DoesNotContain("s3cret", saved);
            Assert.Contains("<columnPassword>" + Form_Main.Encrypt("s3cret") + "</columnPassword>", saved);

            using (var form = Reach.Open())
            {
                // Six rows already fill most of the evaluation limit, so only pc1 of the three
                // saved rows fits. That makes seven rows, with pc1 at index 6 and its password
                // decrypted again.
                form.dataGridView1_Populate("h1\nh2\nh3\nh4\nh5\nh6");
                form.importQuickBootXMLFile(file);

                Assert.Equal(7, Reach.Grid(form).Rows.Count);
                Assert.Equal(new[] { "pc1", "00:11:22:33:44:55", "rack 1", "s3cret", "CORP\\admin" }, new[] { Reach.Cell(form, 6, "HostColumn"),
                    Reach.Cell(form, 6, "macAddressColumn"), Reach.Cell(form, 6, "NotesColumn"), Reach.Cell(form, 6, "passwordColumn"), Reach.Cell(form, 6, "logonAccountColumn") });
            }
            File.Delete(file);
        }

        [Fact]
        public void WakeOnLanSendsTheMagicPacketToTheRowsAddressAndPortAndReportsABadMac()
        {
            // Binding to port 0 gets a free loopback port, which the rows then name as their
            // Wake-on-LAN target.
            using (var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (var form = Reach.Open())
            {
                int port = ((IPEndPoint)listener.Client.LocalEndPoint).Port;
                // pc2's MAC holds non-hex digits, so sending to it must fail and be reported.
                form.dataGridView1_Populate("pc1#00:11:22:33:44:55\npc2#zz:11:22:33:44:55");
                Reach.Grid(form).SelectAll();
                var dialog = Window(form, "showWakeOnLanBroadcastAddressAndPortForm_Click", "wakeOnLanBroadcastAddressAndPortForm");
                Reach.Get<TextBox>(dialog, "textBoxBroadcastAddress").Text = "127.0.0.1";
                Reach.Get<TextBox>(dialog, "textBoxPort").Text = port.ToString();
                Reach.Call(dialog, "buttonOK_Click", null, None);
                // Never on to the default broadcast: both rows must now name this listener.
                Assert.Equal(new[] { "127.0.0.1:" + port, "127.0.0.1:" + port },
                    new[] { Reach.Cell(form, 0, "wakeOnLanBroadcastAndPortColumn"), Reach.Cell(form, 1, "wakeOnLanBroadcastAndPortColumn") });

                // With no pause between rows, both rows are handled before the receive below.
                form.rowActionIntervalSecondsGlobal = 0;
                Reach.Call(form, "wakeOnLanClickAction");
                listener.Client.ReceiveTimeout = 5000;
                IPEndPoint sender = null;
                byte[] mac = { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 };
                // A magic packet is six 0xFF bytes followed by the MAC repeated 16 times: 6 + 16 ×
                // 6 = 102 bytes.
                Assert.Equal(Enumerable.Repeat((byte)0xFF, 6).Concat(Enumerable.Repeat(mac, 16).SelectMany(b => b)), listener.Receive(ref sender));
                // The message writes the MAC without separators.
                Assert.EndsWith("WakeOnLAN: Magic packet sent to 001122334455 at 127.0.0.1 on port " + port, Reach.Cell(form, 0, "AllMessagesColumn"));
                Assert.Contains("WakeOnLAN: ", Reach.Cell(form, 1, "AllMessagesColumn"));
                Assert.DoesNotContain("Magic packet sent", Reach.Cell(form, 1, "AllMessagesColumn"));
                // No second datagram is waiting, so pc2's bad MAC sent nothing.
                Assert.Equal(0, listener.Available);
            }
        }

        [Fact]
        public void WindowSettingsTakeEffectAndComeBackAfterARestart()
        {
            // Starting from the defaults means the restart below reads back only what this test
            // saved.
            ForgetSettings();
            try
            {
                Color pick = Color.FromArgb(224, 255, 224);
                using (var form = Reach.Open())
                {
                    var settings = Window(form, "showSettingsForm_Click", "settingsForm");
                    int threshold = form.globalCDriveSpaceWarningThreshold;
                    Reach.Get<TextBox>(settings, "textBoxLowDiskSpaceWarningThreshold").Text = "1000";
                    Reach.Get<TextBox>(settings, "textBoxGlobalMaxColumnWidthAutoReSize").Text = "99999999999";   // past Int32
                    // The out-of-range width makes the OK handler show a message box, so its
                    // answer is set up first.
                    Reach.Answer("OK");
                    Reach.Call(settings, "buttonOK_Click", null, None);
                    // Nothing is applied then, not even the valid threshold typed beside the bad
                    // width.
                    Assert.Equal(threshold, form.globalCDriveSpaceWarningThreshold);
                    // The old threshold goes back so that the second OK applies only valid values.
                    Reach.Get<TextBox>(settings, "textBoxLowDiskSpaceWarningThreshold").Text = threshold.ToString();
                    Reach.Get<TextBox>(settings, "textBoxGlobalMaxColumnWidthAutoReSize").Text = "300";
                    Reach.Get<CheckBox>(settings, "checkBoxAutoStopPingingAfterReboot").Checked = false;
                    Reach.Get<CheckBox>(settings, "checkBoxMinToTray").Checked = true;
                    Reach.Get<CheckBox>(settings, "checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches").Checked = false;
                    Reach.Call(settings, "buttonOK_Click", null, None);
                    Assert.Equal(300, form.globalMaxColumnWidthAllowedToBeSetByAutoSizeColumnWidths);
                    Assert.False(form.autoPingStop);
                    // Both auto-stop menu items must follow the setting.
                    Assert.False(AutoStopPingTicked(form));

                    // The row interval window sets the pause between rows to 5 seconds.
                    var interval = Window(form, "showRowActionIntervalForm_Click", "rowActionIntervalForm");
                    Reach.Get<TextBox>(interval, "textBoxSeconds").Text = "5";
                    Reach.Call(interval, "buttonOK_Click", null, None);
                    Assert.Equal(5, form.rowActionIntervalSecondsGlobal);

                    // Picking the eleventh recent colour puts it first and moves the ten before it on by one.
                    int[] recent = Enumerable.Range(1, 11).Select(i => Color.FromArgb(i, i, i).ToArgb()).ToArray();
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RemoteRebootX"))
                    {
                        // The recent colours are stored as ARGB integers, each followed by a
                        // space.
                        key.SetValue("customColors", string.Join(" ", recent) + " ");
                    }
                    var palette = Window(form, "changeRowColorToolStripMenuItem_Click", "colorPaletteForm", null, None);
                    // The click handler gets no coordinates, so the cursor is moved over the
                    // wanted spot before the handler is called.
                    Cursor.Position = palette.PointToScreen(new Point(185, 105));
                    Reach.Call(palette, "Form_ColorPalette_Click", null, None);
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\RemoteRebootX"))
                    {
                        // The trailing space leaves an empty last item after Split, and Take(11)
                        // keeps it away from int.Parse.
                        Assert.Equal(recent.Skip(10).Concat(recent.Take(10)), ((string)key.GetValue("customColors")).Split(' ').Take(11).Select(int.Parse));
                    }

                    palette = Window(form, "changeRowColorToolStripMenuItem_Click", "colorPaletteForm", null, None);
                    Cursor.Position = palette.PointToScreen(new Point(145, 25));   // the fourth preset
                    Reach.Call(palette, "Form_ColorPalette_Click", null, None);
                    // The picked preset becomes the grid's selection colour.
                    Assert.Equal(pick.ToArgb(), Reach.Grid(form).DefaultCellStyle.SelectionBackColor.ToArgb());

                    Reach.Get<TrackBar>(form, "trackBar1").Value = 60;
                    Reach.Call(form, "trackBar1_Scroll", null, None);
                    // trackBar1 at 60 gives an opacity of 0.6.
                    Assert.Equal(0.6, form.Opacity, 2);
                    Reach.Get<TrackBar>(form, "trackBar2").Value = 40;
                    Reach.Call(form, "trackBar2_Scroll", null, None);
                    // trackBar2 at 40 sets the alternating row colour checked here and again after
                    // the restart.
                    Assert.Equal(Color.FromArgb(215, 215, 215), Reach.Grid(form).AlternatingRowsDefaultCellStyle.BackColor);

                    var columns = Window(form, "customizeVisibleColumnsClick", "customizeColumnsForm", Point.Empty);
                    var columnList = Reach.Get<CheckedListBox>(columns, "columnList");
                    // Only Host and Notes stay ticked, so they are the only columns visible after
                    // the restart.
                    for (int i = 0; i < columnList.Items.Count; i++)
                    {
                        columnList.SetItemChecked(i, columnList.Items[i].ToString() == "Host" || columnList.Items[i].ToString() == "Notes");
                    }
                    Reach.Call(columns, "OkButton_Click", null, None);

                    var toolbar = Window(form, "showCustomizeToolbarForm_Click", "customizeToolbarForm");
                    var buttons = Reach.Get<CheckedListBox>(toolbar, "checkedListBoxButtons");
                    for (int i = 0; i < buttons.Items.Count; i++)
                    {
                        // Every button except "Add hosts from file" is ticked, so that button must
                        // be missing after the restart.
                        buttons.SetItemChecked(i, buttons.Items[i].ToString() != "Add hosts from file");
                    }
                    Reach.Call(toolbar, "buttonOK_Click", null, None);

                    var title = Window(form, "customizeTitleBarTextClick", "customizeTitleBarTextForm");
                    Reach.Get<TextBox>(title, "textBox").Text = "Lab A";
                    Reach.Call(title, "SaveButton_Click", null, None);
                    // The title joins the product name, the custom text and the host count, which
                    // is zero here.
                    Assert.Equal("RemoteRebootX - Lab A (0 hosts)", form.Text);

                    form.saveSettingsToRegistry();   // what closing does once the user confirms
                }

                // A second window loads everything back from the registry.
                using (var form = Reach.Open())
                {
                    Assert.Equal(300, form.globalMaxColumnWidthAllowedToBeSetByAutoSizeColumnWidths);
                    Assert.False(form.autoPingStop);
                    Assert.False(AutoStopPingTicked(form));
                    Assert.True(form.minToSystemTrayAsDefaultLeftClick);
                    Assert.Equal(pick.ToArgb(), form.getDataGridViewSelectionBackColor().ToArgb());
                    Assert.Equal(Color.FromArgb(215, 215, 215).ToArgb(), Reach.Grid(form).AlternatingRowsDefaultCellStyle.BackColor.ToArgb());
                    Assert.Equal(40, Reach.Get<TrackBar>(form, "trackBar2").Value);
                    Assert.Equal(new[] { "Host", "Notes" }, Reach.Grid(form).Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                    // Most buttons sit in the overflow of the narrow window: they are still on the toolbar.
                    var items = Reach.Get<ToolStrip>(form, "toolStrip1").Items.Cast<ToolStripItem>();
                    Assert.Equal(items.Select(b => b.Text).Where(t => t != "Add hosts from file"), items.Where(b => b.Available).Select(b => b.Text));
                }
            }
            finally
            {
                ForgetSettings();
            }
        }

        /// <summary>Whether the Tools menu's or the row menu's "Auto-stop pinging after reboot" item shows a tick.</summary>
        static bool AutoStopPingTicked(Form_Main form) =>
            Reach.Get<ToolStripMenuItem>(form, "autostopPingingAfterRebootToolStripMenuItem").Checked
            || Reach.Get<ToolStripMenuItem>(form, "autostopPingingAfterRebootToolStripMenuItem1").Checked;

        [Fact]
        public void ScheduledTaskIsWrittenToTheSelectedRowsAndCleared()
        {
            using (var form = Reach.Open())
            {
                form.dataGridView1_Populate("pc1\npc2\npc3");
                Select(form, 0, 1);
                var dialog = Window(form, "createModifyScheduledTaskClick", "taskSchedulerForm");
                // A fixed start time lets the expected cell text be built with the same format the
                // dialog uses.
                var start = new DateTime(2031, 5, 6, 7, 8, 0);
                Reach.Get<ComboBox>(dialog, "actionCombo").SelectedItem = "Reboot (normal)";
                Reach.Get<ComboBox>(dialog, "recurrenceCombo").SelectedItem = "Weekly";
                Reach.Get<DateTimePicker>(dialog, "startTimePicker").Value = start;
                Reach.Call(dialog, "SaveButton_Click", null, None);

                foreach (int row in new[] { 0, 1 })
                {
                    Assert.Equal(new[] { "Reboot (normal)", "Weekly", start.ToString("dddd - MM/dd/yy - HH:mm") }, new[] { Reach.Cell(form, row, "ScheduledTaskActionColumn"),
                        Reach.Cell(form, row, "taskRecurrenceColumn"), Reach.Cell(form, row, "ScheduledTaskTimeColumn") });
                }
                Assert.Equal("", Reach.Cell(form, 2, "ScheduledTaskActionColumn"));

                Select(form, 1);
                // Clearing empties all three task cells of row 1 and leaves row 0's task in place.
                Reach.Call(form, "clearScheduledTaskClick");
                Assert.Equal("", Reach.Cell(form, 1, "ScheduledTaskActionColumn") + Reach.Cell(form, 1, "taskRecurrenceColumn") + Reach.Cell(form, 1, "ScheduledTaskTimeColumn"));
                Assert.Equal("Reboot (normal)", Reach.Cell(form, 0, "ScheduledTaskActionColumn"));
            }
        }

        [Fact]
        public void AboutAndGettingStartedWindowsOpen()
        {
            using (var form = Reach.Open())
            {
                var about = Window(form, "aboutToolStripMenuItem1_Click", "aboutForm", null, None);
                // The About window's title includes the build string.
                Assert.Contains(Reach.Get<string>(form, "buildDateTime"), about.Text);
                about.Close();

                // Setting the flag first makes unticking the box below a real change.
                form.showGettingStartedFormBool = true;
                var gettingStarted = Window(form, "showGettingStartedForm", "gettingStartedForm");
                Reach.Get<CheckBox>(gettingStarted, "checkBoxShowAtStart").Checked = false;
                // The form's flag follows the checkbox at once, before the window closes.
                Assert.False(form.showGettingStartedFormBool);
                gettingStarted.Close();
            }
        }

        [Fact]
        public void TheTrayMenuRestoresTheWindowHiddenInTheTray()
        {
            using (var form = Reach.Open())
            {
                // Under Xvfb no window manager minimizes the window, so it is hidden as Form_Main_Resize hides it.
                var icon = Reach.Get<NotifyIcon>(form, "notifyIcon1");
                form.Hide();
                icon.Visible = true;

                // The tray menu's restore item must show the window in its normal state and hide
                // the tray icon.
                Reach.Get<ToolStripMenuItem>(form, "retoreToolStripMenuItem").PerformClick();
                Assert.True(form.Visible);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                Assert.False(icon.Visible);
            }
        }

        [Fact]
        public void GridKeysCycleTheBorderStyleExpandRowsSizeTheWindowAndToggleTheAutologonItems()
        {
            using (var form = Reach.Open())
            {
                var grid = Reach.Grid(form);
                form.dataGridView1_Populate("pc1");
                grid[0, 0].Value = "pc1\nrack 1\nshelf 2";
                Select(form, 0);
                // Keys go straight to the grid's KeyDown handler while the single row is selected.
                Action<Keys> press = keys => Reach.Call(form, "dataGridView1_KeyDown_1", grid, new KeyEventArgs(keys));

                // Ctrl+B cycles the border style, first to None and then to SingleHorizontal.
                press(Keys.Control | Keys.B);
                Assert.Equal(DataGridViewCellBorderStyle.None, grid.CellBorderStyle);
                press(Keys.Control | Keys.B);
                Assert.Equal(DataGridViewCellBorderStyle.SingleHorizontal, grid.CellBorderStyle);

                int height = grid.Rows[0].Height;
                // R grows the selected row to fit its three-line value, and a second press brings
                // back the old height.
                press(Keys.R);
                Assert.True(grid.Rows[0].Height > height);
                press(Keys.R);
                Assert.Equal(height, grid.Rows[0].Height);

                form.Width = 1000;
                // With the width at 1000, H sets the height to 600.
                press(Keys.H);
                Assert.Equal(600, form.Height);

                var autologon = Reach.Get<ToolStripMenuItem>(form, "autologonSettingsToolStripMenuItem");
                // Ctrl+Shift+U toggles whether the autologon menu item is available.
                press(Keys.Control | Keys.Shift | Keys.U);
                Assert.True(autologon.Available);
                press(Keys.Control | Keys.Shift | Keys.U);
                Assert.False(autologon.Available);
            }
        }

        [Fact]
        public void CheckForUpdatesShowsTheNewBuildWindowForANewerBuildAndOnRequestForTheSameBuild()
        {
            // The process-wide default proxy is saved so the finally block can restore it for
            // other tests.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // One loopback server, as the web proxy, answers all four checks: a response left open holds its
            // connection, and Mono keeps at most two to one proxy.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            try
            {
                // Every web request in the process now goes through this listener.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
                using (var form = Reach.Open())
                {
                    string build = Reach.Get<string>(form, "buildDateTime");
                    // Adds one to the part before the first dot, so a build of 20.3 would give
                    // 21.3.
                    string newer = (int.Parse(build.Split('.')[0]) + 1) + build.Substring(build.IndexOf('.'));
                    Func<string, bool, bool> check = (version, isStartupCheck) =>
                    {
                        // The answer runs on its own thread because checkForUpdates waits for the
                        // response inside the call.
                        var answer = new Thread(() => Answer(server, "RemoteRebootX latest " + version + "\r\n"));
                        answer.Start();
                        // Clearing the field first stops a window left by the previous check from
                        // being counted.
                        Reach.Set(form, "newBuildAvailableForm", null);
                        Reach.Call(form, "checkForUpdates", isStartupCheck);
                        // Join makes sure the reply is written and the connection closed before
                        // the next check starts.
                        answer.Join();
                        var shown = Reach.Get<Form>(form, "newBuildAvailableForm");
                        shown?.Close();
                        return shown != null;
                    };

                    // A check the user asks for shows the window for a newer build and for the
                    // same build, while the startup check shows it only for a newer build.
                    Assert.True(check(newer, false));
                    Assert.True(check(build, false));
                    Assert.False(check(build, true));
                    Assert.True(check(newer, true));
                }
            }
            finally
            {
                server.Stop();
                WebRequest.DefaultWebProxy = proxy;
            }
        }

        /// <summary>Answers one proxied request for the update server's version.txt with the given text.</summary>
        static void Answer(TcpListener server, string body)
        {
            // Waits up to ten seconds for a connection, and returns without answering if none
            // comes, so the caller's Join does not hang.
            if (!SpinWait.SpinUntil(server.Pending, 10000))
            {
                return;
            }
            using (var client = server.AcceptTcpClient())
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                string requestLine = reader.ReadLine();
                // Skips the headers up to the blank line that ends them.
                while (reader.ReadLine() != "") { }
                // Through a proxy the request line carries the full URL, so only the version
                // file's GET gets the body and anything else gets a 404. Connection: close and the
                // using blocks end the connection after this one reply.
                string reply = requestLine.StartsWith("GET http://updates.example/files/version.txt HTTP/")
                    ? "HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body
                    : "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n";
                byte[] bytes = Encoding.ASCII.GetBytes(reply);
                stream.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
