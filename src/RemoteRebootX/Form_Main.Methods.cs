/*
 * Provides the grid's right-click and toolbar actions, saves and loads settings, and updates the
 * cells that remote tasks report into. Most host actions take one path: a wrapper uses delegate
 * BeginInvoke to start the matching ...ClickAction on a thread-pool thread. That action checks for
 * a visible selection, may ask for confirmation, and copies the selected row indexes on the UI
 * thread. Then, for each row that is still visible, it reads host, username, password and domain
 * and starts the remote worker asynchronously. HiddenHosts is shared state: removed rows are only
 * hidden and counted, so Rows.Count minus HiddenHosts is the live-host count the actions test.
 * Settings live under HKCU\Software\RemoteRebootX, and column lists are stored as '%'-joined
 * strings in column Index order.
 */
using System;
using App;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Drawing;
using System.Threading;
using Microsoft.Win32;

namespace RemoteRebootX
{
    public partial class Form_Main : Form         //For methods
    {
        #region Right-click menu items
        /// <summary>
        /// Asks for confirmation, then starts a shutdown (force, if required) on each visible
        /// selected host, one host every rowActionIntervalSecondsGlobal seconds.
        /// </summary>
        public void shutdownWMIForceIfRequiredClickAction()
        {
            // Invoke runs this test on the UI thread and returns its bool. Both parts are needed
            // because removed rows stay in the grid hidden. For example, with 5 rows and
            // HiddenHosts at 5 there are 0 visible hosts, so any leftover selection still leads to
            // the empty-selection message.
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => (dataGridView1.SelectedRows.Count > 0) && ((dataGridView1.Rows.Count - HiddenHosts) > 0))))
            {
                // The dialog comes before any row is read. Cancel ends the method with nothing
                // started.
                DialogResult result = MessageBox.Show("Are you sure you want to shutdown the selected host(s)?", "Confirm Shutdown", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    // Filled inside the UI-thread delegate below. Invoke blocks until that
                    // delegate returns, so the array is set before the loop reads it.
                    int[] selectedrowsindex = null;
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        selectedrowsindex = new int[dataGridView1.SelectedRows.Count];
                        int counter = dataGridView1.SelectedRows.Count;
                        // Indexes are written from the last slot backwards, so the array holds the
                        // reverse of the order SelectedRows yields. If SelectedRows yields rows 7,
                        // 3, 5, the array becomes [5, 3, 7], and hosts are started in that order.
                        foreach (DataGridViewRow dgvRow in dataGridView1.SelectedRows)
                        {
                            selectedrowsindex[(counter - 1)] = dgvRow.Index;
                            counter--;
                        }
                    }));

                    // Each pass goes back to the UI thread for that one row. Because Invoke is
                    // synchronous, the anonymous delegate reads i at its current value before the
                    // loop advances, so each pass sees its own index.
                    for (int i = 0; i < selectedrowsindex.Length; i++)
                    {
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            // The snapshot can outlive the selection. A row hidden after it was
                            // taken, for example removed in the meantime, is skipped here.
                            if (dataGridView1.Rows[selectedrowsindex[i]].Visible)
                            {
                                // Pinging of the row is started before the shutdown call is queued.
                                pingSingleRow(selectedrowsindex[i]);

                                // ToString on Value requires each of these four cells to hold a
                                // value. A null Value throws inside the Invoke call.
                                string hostname = dataGridView1[HostColumn, selectedrowsindex[i]].Value.ToString();
                                string username = dataGridView1[usernameColumn, selectedrowsindex[i]].Value.ToString();
                                string password = dataGridView1[passwordColumn, selectedrowsindex[i]].Value.ToString();
                                string domain = dataGridView1[domainColumn, selectedrowsindex[i]].Value.ToString();

                                // BeginInvoke runs RemoteShutdownWMIForceIfRequired on a
                                // thread-pool thread, so this UI-thread delegate returns at once.
                                // The remote call for one host may still be running when the next
                                // host starts. No callback is passed, so completion is not awaited
                                // anywhere here.
                                RemoteRebootDelegate remoteRebootDelegateVariable = new RemoteRebootDelegate(RemoteShutdownWMIForceIfRequired);
                                remoteRebootDelegateVariable.BeginInvoke(hostname, selectedrowsindex[i], username, password, domain, null, null);
                            }
                        }));
                        // The pause runs on the calling thread, outside the UI delegate, and
                        // spaces the starts by rowActionIntervalSecondsGlobal seconds. A value of
                        // 5 gives 5000 ms between hosts; 0 starts them back to back.
                        System.Threading.Thread.Sleep(rowActionIntervalSecondsGlobal * 1000);
                    }
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }

        /// <summary>
        /// Both menu entries share the same reboot action.
        /// </summary>
        private void rebootWMIForceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rebootWMIForceClick();
        }
        private void rebootforceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rebootWMIForceClick();
        }

        /// <summary>
        /// Returns to the menu click at once. The action then runs on a thread-pool thread and
        /// reaches the grid only through Invoke.
        /// </summary>
        public void getLastBootTimeClick()
        {
            genericClickDelegate wrapperDelegateVariable = new genericClickDelegate(getLastBootTimeClickAction);
            wrapperDelegateVariable.BeginInvoke(null, null);
        }
        public void getLastBootTimeClickAction()
        {
            // Same visible-selection test as the other host actions. No confirmation follows here.
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => (dataGridView1.SelectedRows.Count > 0) && ((dataGridView1.Rows.Count - HiddenHosts) > 0))))
            {
                int[] selectedrowsindex = null;
                dataGridView1.Invoke(new genericClickDelegate(delegate
                {
                    selectedrowsindex = new int[dataGridView1.SelectedRows.Count];
                    int counter = dataGridView1.SelectedRows.Count;
                    foreach (DataGridViewRow dgvRow in dataGridView1.SelectedRows)
                    {
                        selectedrowsindex[(counter - 1)] = dgvRow.Index;
                        counter--;
                    }
                }));

                // This loop has no Sleep, so the lookups for all selected hosts start in quick
                // succession.
                for (int i = 0; i < selectedrowsindex.Length; i++)
                {
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        if (dataGridView1.Rows[selectedrowsindex[i]].Visible)
                        {
                            string hostname = dataGridView1[HostColumn, selectedrowsindex[i]].Value.ToString();
                            string username = dataGridView1[usernameColumn, selectedrowsindex[i]].Value.ToString();
                            string password = dataGridView1[passwordColumn, selectedrowsindex[i]].Value.ToString();
                            string domain = dataGridView1[domainColumn, selectedrowsindex[i]].Value.ToString();

                            // LastBootUpTime gets the row index together with the four values read
                            // from that row.
                            LastBootUpTimeDelegate lastBootUpTimeDelegateVariable = new LastBootUpTimeDelegate(LastBootUpTime);
                            lastBootUpTimeDelegateVariable.BeginInvoke(hostname, selectedrowsindex[i], username, password, domain, null, null);
                        }
                    }));
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }

        /// <summary>
        /// Both menu entries start the same asynchronous lookup.
        /// </summary>
        private void getLastBootTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            getLastBootTimeClick();
        }

        private void getLastBootupTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            getLastBootTimeClick();
        }

        private void getSQLStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This is a click handler on the UI thread, so it reads the grid directly without
            // Invoke.
            if ((dataGridView1.SelectedRows.Count > 0) && ((dataGridView1.Rows.Count - HiddenHosts) > 0))
            {
                // SelectedRows is walked in its own order with no index snapshot, since nothing in
                // this loop waits between hosts.
                foreach (DataGridViewRow dgvRow in dataGridView1.SelectedRows)
                {
                    if (dgvRow.Visible)
                    {
                        string hostname = dataGridView1[HostColumn, dgvRow.Index].Value.ToString();

                        // Only the host name and row index go to GetSQLVersion; the row's
                        // credentials are not passed.
                        SQLStatusDelegate SQLStatusDelegateVariable = new SQLStatusDelegate(GetSQLVersion);
                        SQLStatusDelegateVariable.BeginInvoke(hostname, dgvRow.Index, null, null); //hostname
                    }
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }

        public void removeRowsClick(object sender, EventArgs e)
        {
            // Unlike most actions, an empty selection here does nothing and shows no message.
            if ((dataGridView1.SelectedRows.Count > 0) && ((dataGridView1.Rows.Count - HiddenHosts) > 0))
            {
                // Because rows are only hidden and never deleted, row indexes already handed to
                // running workers keep pointing at the same rows.
                DialogResult result = MessageBox.Show("Are you sure you want to remove the selected host(s)?", "Confirm Removal", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    foreach (DataGridViewRow dgvRow in dataGridView1.SelectedRows)
                    {
                        if (dgvRow.Visible)
                        {
                            // Each newly hidden row adds one, so Rows.Count - HiddenHosts stays
                            // equal to the visible row count that every action tests. The Visible
                            // check keeps an already hidden row from being counted twice.
                            HiddenHosts++;
                            // Called once for each visible selected row while the whole selection
                            // is still intact.
                            stopPingingToolStripMenuItem_Click(sender, e); //this is before we hide the rows, so they get stopped
                            dgvRow.Visible = false;
                        }
                    }
                    // The title is refreshed once, after all selected rows are hidden.
                    updateTitleBarText(customTitleBarText);
                    dataGridView1.ClearSelection(); //if user gets bored of removing only some of the hosts and decides to remove all hosts by selecting all first, it will then crash the app on next update if there are no rows selected.
                }
            }
        }
        private void removeRows_Click(object sender, EventArgs e)
        {
            removeRowsClick(sender, e);
        }
        private void removeSelectedHostsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            removeRowsClick(sender, e);
        }
        #endregion
        #region Backend stuff
        /// <summary>
        /// OK lets the form close and saves settings first. Cancel sets e.Cancel so the form stays
        /// open and nothing is saved.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result;
            result = MessageBox.Show("Are you sure you want to quit?", "Confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                e.Cancel = false;
                this.saveSettingsToRegistry();
            }
            else
            {
                e.Cancel = true;
            }
        }

        public void saveSettingsToRegistry() //remoteworkingdirectory, globalmaxcolumnwidth, globalmaxwindowwidth, 
        {
            // Declared outside the try so the finally can close it even when a SetValue throws
            // part way through.
            RegistryKey key = null;
            try
            {
                //Write the remote working directory to the registry
                RegistryKey rk = Registry.CurrentUser;
                // CreateSubKey opens the key when it exists and creates it otherwise, so the first
                // run needs no setup.
                RegistryKey sk1 = rk.CreateSubKey("Software");
                key = sk1.CreateSubKey("RemoteRebootX");
                // Closing the parent handle leaves key open and usable.
                sk1.Close();

                // Saves only the colon form of the directory. The loader rebuilds the other two
                // forms from it.
                key.SetValue("RemoteWorkingDirectory", remoteDirectoryColonNotation);
                // Booleans written with RegistryValueKind.DWord are stored as 0 or 1.
                // retrieveSettingsFromRegistry casts them back to int and converts them with
                // Convert.ToBoolean.
                key.SetValue("AutoStopPing", autoPingStop, Microsoft.Win32.RegistryValueKind.DWord);
                key.SetValue("SchedulerButtonVisibility", schedulerButtonIsVisible, Microsoft.Win32.RegistryValueKind.DWord);
                key.SetValue("LowDiskSpaceWarningThreshold", globalCDriveSpaceWarningThreshold, Microsoft.Win32.RegistryValueKind.DWord);

                // ToArgb packs alpha and RGB into one int. Color.FromArgb on load turns it back
                // into the same colour.
                int colorToInt = rowSelectionColor.ToArgb();
                key.SetValue("RowSelectionColor", colorToInt);

                // Stores the enum's numeric value: 1 Single, 4 None, 5 SingleVertical, 8
                // SingleHorizontal. These are the four numbers the loader maps back.
                int borderStyleToInt = Convert.ToInt16(dataGridView1.CellBorderStyle);
                key.SetValue("CellBorderStyle", borderStyleToInt);

                key.SetValue("AutoSizeColumnWidth", autoSizeColumnWidthBool, Microsoft.Win32.RegistryValueKind.DWord);
                key.SetValue("AutoSizeWindowWidth", autoSizeWindowWidthBool, Microsoft.Win32.RegistryValueKind.DWord);
                key.SetValue("AutoSizeWindowHeight", autoSizeWindowHeightBool, Microsoft.Win32.RegistryValueKind.DWord);
                key.SetValue("AutoUnHideColumnBool", autoUnHideColumnsBool, Microsoft.Win32.RegistryValueKind.DWord);
                key.SetValue("CheckForUpdatesOnStartup", checkForUpdatesOnStartupBool, Microsoft.Win32.RegistryValueKind.DWord);
                key.SetValue("GlobalMaxColumnWidthAutoSizeValue", globalMaxColumnWidthAllowedToBeSetByAutoSizeColumnWidths, Microsoft.Win32.RegistryValueKind.DWord);
                key.SetValue("GlobalMaxWindowWidthAutoSizeValue", globalMaxWindoWidthAllowedToBeSetByAutoSizeWindowWidth, Microsoft.Win32.RegistryValueKind.DWord);
                key.SetValue("AutoResizeWindowAndResetColumnsOnLaunch", autoResizeWindowAndResetColumnsOnLaunchBool, Microsoft.Win32.RegistryValueKind.DWord);
                key.SetValue("GlobalMinWindowWidthAutoSizeValue", globalMinWindowWidthForAutoResize, Microsoft.Win32.RegistryValueKind.DWord);
                key.SetValue("ShowGettingStartedForm", showGettingStartedFormBool, Microsoft.Win32.RegistryValueKind.DWord);
                key.SetValue("MinToTrayBool", minToSystemTrayAsDefaultLeftClick, Microsoft.Win32.RegistryValueKind.DWord);

                // The alternating row colour and trackBar2's value are saved as a pair. The loader
                // applies them only when both exist.
                int colorAlternatingRows = dataGridView1.AlternatingRowsDefaultCellStyle.BackColor.ToArgb();
                key.SetValue("AlternatingRowsBackColor", colorAlternatingRows);

                key.SetValue("trackBar2Value", trackBar2.Value);

                int width = this.Size.Width;
                int height = this.Size.Height;
                // Saved as "width,height", e.g. "1024,768", and split on ',' at load.
                key.SetValue("WindowSize", width + "," + height);

                ArrayList columns = getVisibleColumnsOnDataGridView();
                StringBuilder builder = new StringBuilder();
                // Every name is followed by '%', so names a and b give "a%b%". Splitting on load
                // yields a trailing empty entry.
                foreach (string column in columns)
                {
                    builder.Append(column);
                    builder.Append("%");
                }
                key.SetValue("VisibleColumns", builder.ToString());

                #region Column display index and width
                StringBuilder builder2 = new StringBuilder();
                // Display indexes are written in Columns collection order, so entry n belongs to
                // the column whose Index is n. The loader relies on this when it indexes by
                // column.Index. For example, three columns shown in order 2, 0, 1 give "2%0%1%".
                foreach (DataGridViewColumn column in dataGridView1.Columns)
                {
                    builder2.Append(column.DisplayIndex.ToString());
                    builder2.Append("%");
                }
                key.SetValue("ColumnDisplayIndex", builder2.ToString());

                StringBuilder builder3 = new StringBuilder();
                // Widths in pixels, in the same Index order as the display indexes.
                foreach (DataGridViewColumn column in dataGridView1.Columns)
                {
                    builder3.Append(column.Width.ToString());
                    builder3.Append("%");
                }
                key.SetValue("ColumnWidth", builder3.ToString());
                #endregion

                // Toolbar buttons use the same '%'-terminated list format as the columns.
                ArrayList buttons = getVisibleButtonsOnToolStrip();
                StringBuilder builder4 = new StringBuilder();
                foreach (string button in buttons)
                {
                    builder4.Append(button);
                    builder4.Append("%");
                }
                key.SetValue("VisibleToolBarButtons", builder4.ToString());

            }
            catch (Exception e)
            {
                // A failure shows the full exception text. Values written before the failing call
                // stay in the registry.
                MessageBox.Show(e.ToString());
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }
        }

        private void retrieveSettingsFromRegistry()
        {
            RegistryKey key = null;
            try
            {
                // The inner try has an empty catch. The first exception ends loading, settings
                // read after that point keep their current values, and the finally below still
                // closes the key and sets the column mode.
                try
                {
                    RegistryKey rk = Registry.CurrentUser;
                    // CreateSubKey also creates the key on first run, so key is not null and an
                    // absent value simply makes GetValue return null.
                    RegistryKey sk1 = rk.CreateSubKey("Software");
                    key = sk1.CreateSubKey("RemoteRebootX");
                    sk1.Close();

                    // Each setting is applied only if it was saved, so defaults stay for anything
                    // never written.
                    if (key.GetValue("RemoteWorkingDirectory") != null) //remote working directory
                    {
                        String remoteWorkingDirectory = (String)key.GetValue("RemoteWorkingDirectory");
                        // An empty saved string keeps the three existing directory fields.
                        if (remoteWorkingDirectory != "")
                        {
                            remoteDirectoryColonNotation = remoteWorkingDirectory;
                            // All three forms come from one saved value. For example, C:\Temp
                            // gives C$\Temp and the quoted "C:\Temp".
                            remoteDirectoryDollarSignNotation = remoteWorkingDirectory.Replace(':', '$');
                            remoteDirectoryColonNotationWithQuotes = "\"" + remoteWorkingDirectory + "\"";
                        }
                    }

                    if (key.GetValue("RowSelectionColor") != null) //row selection color
                    {
                        // The (int) casts expect DWord values, as saveSettingsToRegistry writes
                        // them. A value of another kind throws, and loading stops there.
                        int colorToInt = (int)key.GetValue("RowSelectionColor");
                        rowSelectionColor = Color.FromArgb(colorToInt);
                        setDataGridViewSelectionBackColor(rowSelectionColor);
                    }

                    if (key.GetValue("EulaAccepted") != null) //check if user has accepted the Eula or hasn't yet
                    {
                        eulaAccepted = (String)key.GetValue("EulaAccepted");
                    }

                    if (key.GetValue("CheckForUpdatesOnStartup") != null) //Checks for Updates on Startup true/false
                    {
                        checkForUpdatesOnStartupBool = Convert.ToBoolean((int)key.GetValue("CheckForUpdatesOnStartup"));
                    }

                    if (key.GetValue("ShowGettingStartedForm") != null) //Show Getting Started form true/false
                    {
                        showGettingStartedFormBool = Convert.ToBoolean((int)key.GetValue("ShowGettingStartedForm"));
                    }

                    if (key.GetValue("CellBorderStyle") != null) //row border type (FormatMenuSingleBorder, FormatMenuNoBorders, FormatMenuSingleHorizontalBorders, FormatMenuSingleVerticalBorders)
                    {
                        // The numbers are the DataGridViewCellBorderStyle values stored on save.
                        // Any other number leaves the current border style.
                        int number = (int)key.GetValue("CellBorderStyle");
                        if (number == 1) { dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single; }
                        if (number == 4) { dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None; }
                        if (number == 8) { dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal; }
                        if (number == 5) { dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical; }
                    }

                    if (key.GetValue("LowDiskSpaceWarningThreshold") != null) //Low disk space warning amount, in MB
                    {
                        globalCDriveSpaceWarningThreshold = (int)key.GetValue("LowDiskSpaceWarningThreshold");
                    }

                    if (key.GetValue("GlobalMaxColumnWidthAutoSizeValue") != null) //MaximumColumnWidth
                    {
                        globalMaxColumnWidthAllowedToBeSetByAutoSizeColumnWidths = (int)key.GetValue("GlobalMaxColumnWidthAutoSizeValue");
                    }

                    if (key.GetValue("GlobalMaxWindowWidthAutoSizeValue") != null) //MaximumWindowWidth
                    {
                        globalMaxWindoWidthAllowedToBeSetByAutoSizeWindowWidth = (int)key.GetValue("GlobalMaxWindowWidthAutoSizeValue");
                    }

                    if (key.GetValue("GlobalMinWindowWidthAutoSizeValue") != null) //Minimum window width
                    {
                        globalMinWindowWidthForAutoResize = (int)key.GetValue("GlobalMinWindowWidthAutoSizeValue");                        
                    }

                    if (key.GetValue("MinToTrayBool") != null) //Minimize To System Tray
                    {
                        minToSystemTrayAsDefaultLeftClick = Convert.ToBoolean((int)key.GetValue("MinToTrayBool"));
                    }

                    // Both values are needed to rebuild the alternating colour. If either is
                    // missing, a light grey of 238, 238, 238 is set instead.
                    if ((key.GetValue("AlternatingRowsBackColor") != null) && (key.GetValue("trackBar2Value") != null))
                    {
                        int colorAlternatingRows = (int)key.GetValue("AlternatingRowsBackColor");
                        Color color = Color.FromArgb(colorAlternatingRows);

                        int numberTrackBarAmount = (int)key.GetValue("trackBar2Value");

                        setDataGridViewAlternatingRowsBackColor(color, numberTrackBarAmount);
                    }
                    else
                    {
                        dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(238, 238, 238);
                    }

                    if (key.GetValue("AutoSizeColumnWidth") != null) // ApplyAutoSizeColumnWitdh
                    {
                        autoSizeWindowWidthBool = Convert.ToBoolean((int)key.GetValue("AutoSizeWindowWidth"));
                        if (autoSizeWindowWidthBool) { autoSizeWindowWidth(); }
                    }

                    if (key.GetValue("WindowSize") != null)
                    {
                        // "1024,768" splits into "1024" and "768", which become Width and Height.
                        string windowSize = (string)key.GetValue("WindowSize");
                        string[] windowSizeWidthX = windowSize.Split(',');
                        this.Width = Convert.ToInt32(windowSizeWidthX[0]);
                        this.Height = Convert.ToInt32(windowSizeWidthX[1]);
                    }
                    if (key.GetValue("AutoStopPing") != null) // AutoStopPing
                    {
                        bool autoStop = Convert.ToBoolean((int)key.GetValue("AutoStopPing"));
                        // The saved flag picks which helper runs. If nothing was saved, neither
                        // runs.
                        if (autoStop)
                        {
                            enableAutoStopPing();
                        }
                        else
                        {
                            disableAutoStopPing();
                        }
                    }
                    if (key.GetValue("SchedulerButtonVisibility") != null) // SchedulerButtonVisible
                    {
                        bool schedulerButton = Convert.ToBoolean((int)key.GetValue("SchedulerButtonVisibility"));
                        if (schedulerButton)
                        {
                            showSchedulerButton();
                        }
                        else
                        {
                            hideSchedulerButton();
                        }
                    }
                    if (key.GetValue("VisibleColumns") != null)
                    {
                        string visiableColumns = (string)key.GetValue("VisibleColumns");
                        // The split keeps the trailing empty entry left by the final '%'.
                        string[] visiableColumnsX = visiableColumns.Split('%');
                        setVisibleColumnsOnDataGridView(visiableColumnsX);
                    }

                    if (key.GetValue("AutoResizeWindowAndResetColumnsOnLaunch") != null)
                    {
                        autoResizeWindowAndResetColumnsOnLaunchBool = Convert.ToBoolean((int)key.GetValue("AutoResizeWindowAndResetColumnsOnLaunch"));
                    }
                    // Tested even when the value was never saved, using the field's current value.
                    if (autoResizeWindowAndResetColumnsOnLaunchBool == true)
                    {
                        string[] visiableColumnsX = new string[1] { "dummy" }; //visible columns + dummy to autoresize and reset cloumns on launch
                        setVisibleColumnsOnDataGridView(visiableColumnsX);
                        autoSizeWindowWidth();
                        autoSizeWindowHeight();
                    }

                    // Applied after the launch reset above, so the saved order and widths take
                    // effect on top of it.
                    if (key.GetValue("ColumnDisplayIndex") != null)
                    {
                        String columnDisplayIndex = (String)key.GetValue("ColumnDisplayIndex");
                        String[] columnDisplayIndexX = columnDisplayIndex.Split('%');
                        foreach (DataGridViewColumn column in dataGridView1.Columns)
                        {
                            // Entry column.Index holds that column's saved display index. If fewer
                            // entries were saved than there are columns now, the lookup throws and
                            // the rest of loading is skipped.
                            column.DisplayIndex = Convert.ToInt16(columnDisplayIndexX[column.Index]);
                        }
                    }

                    if (key.GetValue("ColumnWidth") != null)
                    {
                        String columnWidth = (String)key.GetValue("ColumnWidth");
                        String[] columnWidthX = columnWidth.Split('%');
                        foreach (DataGridViewColumn column in dataGridView1.Columns)
                        {
                            // Same Index-based lookup for widths, with the same effect when too
                            // few entries were saved.
                            column.Width = Convert.ToInt16(columnWidthX[column.Index]);
                        }
                    }

                    if (key.GetValue("VisibleToolBarButtons") != null)
                    {
                        string visiableToolBarButtons = (string)key.GetValue("VisibleToolBarButtons");
                        string[] visiableToolBarButtonsX = visiableToolBarButtons.Split('%');
                        setVisibleButtonsOnToolStrip(visiableToolBarButtonsX);
                    }

                    // Column auto-sizing runs after the saved widths are restored, so when it is
                    // enabled it replaces them.
                    if (key.GetValue("AutoSizeColumnWidth") != null)
                    {
                        autoSizeColumnWidthBool = Convert.ToBoolean((int)key.GetValue("AutoSizeColumnWidth"));
                        if (autoSizeColumnWidthBool) { autoSizeColumnWidths(); }
                    }

                    if (key.GetValue("AutoSizeColumnWidth") != null)
                    {
                        autoSizeWindowHeightBool = Convert.ToBoolean((int)key.GetValue("AutoSizeWindowHeight"));
                        if (autoSizeWindowHeightBool) { autoSizeWindowHeight(); }
                    }

                    if (key.GetValue("AutoUnHideColumnBool") != null) //Auto Unhide Columns
                    {
                        autoUnHideColumnsBool = Convert.ToBoolean((int)key.GetValue("AutoUnHideColumnBool"));
                    }
                }
                catch (Exception) {  }
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
                // Runs whether loading finished or stopped early, so the column auto-size mode is
                // set in both cases.
                setAutoSizeColumnMode();
            }
        }

        private void updateDataGridViewProgressBarColumn(String progress, int row)
        {
            dataGridView1[progressBarColumn, row].Value = progress;
            // With auto-unhide on, the first update to a hidden progress column shows it and
            // re-applies the column auto-size mode. Otherwise the value is stored but the column
            // stays hidden.
            if ((autoUnHideColumnsBool == true) && (this.dataGridView1.Columns[progressBarColumn].Visible == false))
            {
                dataGridView1.Columns[progressBarColumn].Visible = true;
                setAutoSizeColumnMode();
            }
        }
        /// <summary>
        /// diskSpaceBar is a '#'-separated string whose first two fields are the used-space text
        /// and the used percentage. An error text arrives without a '#', so reading field 1 fails
        /// for it.
        /// </summary>
        private void updateDataGridViewDiskSpaceColumn(String diskSpaceBar, int row)
        {
            // Same auto-unhide step as the progress column, done before the value is parsed.
            if ((autoUnHideColumnsBool == true) && (this.dataGridView1.Columns[diskSpaceColumn].Visible == false))
            {
                dataGridView1.Columns[diskSpaceColumn].Visible = true;
                setAutoSizeColumnMode();
            }
            DateTime dateTime = DateTime.Now;
            try
            {
                #region for all messages
                string messageForAllMessages;
                //format is 'used (usedMB / totalMB)'#usedPercent#lowDiskSpace#-1#-1#-1
                string[] diskSpaceFields = diskSpaceBar.Split(new char[] { '#' });

                // Field 1 is read before the waiting-text check below. Any text, even the waiting
                // text, needs a second '#' field to get past this point.
                string diskSpaceText = diskSpaceFields[0];
                string driveUsedPercent = diskSpaceFields[1];

                // The waiting text is logged without a percentage. A finished value with text T
                // and field 1 equal to 40 logs "Get C: disk space: 40% T".
                if (diskSpaceText == "Attempting to retrieve disk space info...")
                {
                    messageForAllMessages = "Get C: disk space: " + diskSpaceText; //hasn't started yet, just set the bar to 'waiting to start'
                }
                else
                {
                    messageForAllMessages = "Get C: disk space: " + driveUsedPercent + '%' + " " + diskSpaceText; //done, set the bar to it's value
                }
                updateDataGridView_AllMessages(messageForAllMessages, row, "Black", dateTime);
                #endregion

                // The cell keeps the whole '#'-separated string, not only the text part.
                dataGridView1[diskSpaceColumn, row].Value = diskSpaceBar;
            }
            catch (Exception ex)
            {
                // A string without '#' lands here. The fallback keeps the six-field '#' layout,
                // filled with -1 values.
                if (ex is IndexOutOfRangeException)
                {
                    updateDataGridView_AllMessages("Get C: disk space: Failed to retrieve data", row, "Black", dateTime);
                    dataGridView1[diskSpaceColumn, row].Value = "Failed to retrieve data#-1#-1#-1#-1#-1";
                }
                else
                {
                    // Other errors are only logged, and the cell keeps its previous value.
                    updateDataGridView_AllMessages("Get C: disk space: " + ex.Message, row, "Black", dateTime);
                }
            }
        }

        private void updateDataGridViewServicesColumn(String services, int row, String color)
        {
            // Same auto-unhide step as the other result columns.
            if ((autoUnHideColumnsBool == true) && (this.dataGridView1.Columns[servicesColumn].Visible == false))
            {
                dataGridView1.Columns[servicesColumn].Visible = true;
                setAutoSizeColumnMode();
            }
            DateTime dateTime = DateTime.Now;
            try
            {
                // These two texts are logged on the same line as the prefix; any other text starts
                // on a new line.
                if (services == "Attempting to retrieve services info..." || services == "The RPC server is unavailable")
                {
                    updateDataGridView_AllMessages("Get stopped automatic services: " + services, row, "Black", dateTime);
                }
                else
                {
                    updateDataGridView_AllMessages("Get stopped automatic services:\n" + services, row, "Black", dateTime);
                }

                dataGridView1[servicesColumn, row].Value = services;
            }
            catch (Exception ex)
            {
                // If logging or storing fails, only the message is logged. The colour step below
                // still runs.
                updateDataGridView_AllMessages("Get stopped automatic services: " + ex.Message, row, "Black", dateTime);
            }

            // Black and Orange swap the cell's font as well as its colours. Red and Blue only
            // change the colours and keep whatever font the cell has. Any other string changes
            // nothing.
            if (color == "Black")
            {
                dataGridView1[servicesColumn, row].Style.ForeColor = System.Drawing.Color.Black;
                dataGridView1[servicesColumn, row].Style.SelectionForeColor = System.Drawing.Color.Black;
                // A new Regular font based on the grid's default font replaces the cell's own
                // font. The old font is disposed only after the swap, so the cell never holds a
                // disposed font.
                System.Drawing.Font fontNoItalic = new System.Drawing.Font(dataGridView1.DefaultCellStyle.Font, System.Drawing.FontStyle.Regular);
                System.Drawing.Font replacedFont = dataGridView1[servicesColumn, row].Style.Font;
                dataGridView1[servicesColumn, row].Style.Font = fontNoItalic;
                if (replacedFont != null) { replacedFont.Dispose(); }
            }
            if (color == "Red")
            {
                dataGridView1[servicesColumn, row].Style.ForeColor = System.Drawing.Color.Red;
                dataGridView1[servicesColumn, row].Style.SelectionForeColor = System.Drawing.Color.Red;
            }
            if (color == "Blue")
            {
                dataGridView1[servicesColumn, row].Style.ForeColor = System.Drawing.Color.Blue;
                dataGridView1[servicesColumn, row].Style.SelectionForeColor = System.Drawing.Color.Blue;
            }
            if (color == "Orange")
            {
                dataGridView1[servicesColumn, row].Style.ForeColor = System.Drawing.Color.Orange;
                dataGridView1[servicesColumn, row].Style.SelectionForeColor = System.Drawing.Color.Orange;
                // Same swap as for Black, but Italic. The Black branch later switches the cell
                // back to Regular.
                System.Drawing.Font fontItalic = new System.Drawing.Font(dataGridView1.DefaultCellStyle.Font, System.Drawing.FontStyle.Italic);
                System.Drawing.Font replacedFont = dataGridView1[servicesColumn, row].Style.Font;
                dataGridView1[servicesColumn, row].Style.Font = fontItalic;
                if (replacedFont != null) { replacedFont.Dispose(); }
            }
        }

        #region WSUS Client Methods

        public void wSUSInstallUpdatesClick(string script)
        {
            // Passes the script text to the action on a thread-pool thread, so the click returns
            // at once.
            genericClickDelegateForWSUSActions genericClickDelegateForWSUSActionsVariable = new genericClickDelegateForWSUSActions(wSUSInstallUpdatesClickAction);
            genericClickDelegateForWSUSActionsVariable.BeginInvoke(script, null, null);
        }
        public void wSUSInstallUpdatesClickAction(string script)
        {
            // Same visible-selection test as the other host actions, run on the UI thread through
            // Invoke.
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => (dataGridView1.SelectedRows.Count > 0) && ((dataGridView1.Rows.Count - HiddenHosts) > 0))))
            {
                DialogResult result = MessageBox.Show("Are you sure you want to install downloaded updates on the selected host(s)?", "Confirm WSUS Action", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    int[] selectedrowsindex = null;
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        selectedrowsindex = new int[dataGridView1.SelectedRows.Count];
                        int counter = dataGridView1.SelectedRows.Count;
                        foreach (DataGridViewRow dgvRow in dataGridView1.SelectedRows)
                        {
                            selectedrowsindex[(counter - 1)] = dgvRow.Index;
                            counter--;
                        }
                    }));

                    for (int i = 0; i < selectedrowsindex.Length; i++)
                    {
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            if (dataGridView1.Rows[selectedrowsindex[i]].Visible)
                            {
                                string hostname = dataGridView1[HostColumn, selectedrowsindex[i]].Value.ToString();
                                string username = dataGridView1[usernameColumn, selectedrowsindex[i]].Value.ToString();
                                string password = dataGridView1[passwordColumn, selectedrowsindex[i]].Value.ToString();
                                string domain = dataGridView1[domainColumn, selectedrowsindex[i]].Value.ToString();
                                // Action code "1" with both flags false. The search variant passes
                                // "2", and the reboot-if-required variant sets the first flag to
                                // true.
                                string actionToTake = "1";

                                WSUSInstallationDelegate WSUSDelegateVariable = new WSUSInstallationDelegate(WSUSInstallDownloadedUpdates);
                                WSUSDelegateVariable.BeginInvoke(hostname, selectedrowsindex[i], script, actionToTake, false, false, username, password, domain, null, null);
                            }
                        }));
                        // Spaces the WSUS starts by rowActionIntervalSecondsGlobal seconds per
                        // selected host.
                        System.Threading.Thread.Sleep(rowActionIntervalSecondsGlobal * 1000);
                    }
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }

        public void wSUSSearchDownloadInstallUpdatesClick(string script)
        {
            genericClickDelegateForWSUSActions genericClickDelegateForWSUSActionsVariable = new genericClickDelegateForWSUSActions(wSUSSearchDownloadInstallUpdatesClickAction);
            genericClickDelegateForWSUSActionsVariable.BeginInvoke(script, null, null);
        }
        public void wSUSSearchDownloadInstallUpdatesClickAction(string script)
        {
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => (dataGridView1.SelectedRows.Count > 0) && ((dataGridView1.Rows.Count - HiddenHosts) > 0))))
            {
                DialogResult result = MessageBox.Show("Are you sure you want to search for, download and install updates on the selected host(s)?", "Confirm WSUS Action", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    int[] selectedrowsindex = null;
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        selectedrowsindex = new int[dataGridView1.SelectedRows.Count];
                        int counter = dataGridView1.SelectedRows.Count;
                        foreach (DataGridViewRow dgvRow in dataGridView1.SelectedRows)
                        {
                            selectedrowsindex[(counter - 1)] = dgvRow.Index;
                            counter--;
                        }
                    }));

                    for (int i = 0; i < selectedrowsindex.Length; i++)
                    {
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            if (dataGridView1.Rows[selectedrowsindex[i]].Visible)
                            {
                                string hostname = dataGridView1[HostColumn, selectedrowsindex[i]].Value.ToString();
                                string username = dataGridView1[usernameColumn, selectedrowsindex[i]].Value.ToString();
                                string password = dataGridView1[passwordColumn, selectedrowsindex[i]].Value.ToString();
                                string domain = dataGridView1[domainColumn, selectedrowsindex[i]].Value.ToString();
                                // Code "2" selects the search, download and install run. It shares
                                // the same worker and flags as the install-only action.
                                string actionToTake = "2";

                                WSUSInstallationDelegate WSUSDelegateVariable = new WSUSInstallationDelegate(WSUSInstallDownloadedUpdates);
                                WSUSDelegateVariable.BeginInvoke(hostname, selectedrowsindex[i], script, actionToTake, false, false, username, password, domain, null, null);
                            }
                        }));
                        System.Threading.Thread.Sleep(rowActionIntervalSecondsGlobal * 1000);
                    }
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }

        public void wSUSInstallUpdatesRebootIfRequiredClick(string script)
        {
            genericClickDelegateForWSUSActions genericClickDelegateForWSUSActionsVariable = new genericClickDelegateForWSUSActions(wSUSInstallUpdatesRebootIfRequiredClickAction);
            genericClickDelegateForWSUSActionsVariable.BeginInvoke(script, null, null);
        }
        public void wSUSInstallUpdatesRebootIfRequiredClickAction(string script)
        {
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => (dataGridView1.SelectedRows.Count > 0) && ((dataGridView1.Rows.Count - HiddenHosts) > 0))))
            {
                DialogResult result = MessageBox.Show("Are you sure you want to install downloaded updates on the selected host(s) and then reboot, if required?", 
                    "Confirm WSUS Action", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    int[] selectedrowsindex = null;
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        selectedrowsindex = new int[dataGridView1.SelectedRows.Count];
                        int counter = dataGridView1.SelectedRows.Count;
                        foreach (DataGridViewRow dgvRow in dataGridView1.SelectedRows)
                        {
                            selectedrowsindex[(counter - 1)] = dgvRow.Index;
                            counter--;
                        }
                    }));

                    for (int i = 0; i < selectedrowsindex.Length; i++)
                    {
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            if (dataGridView1.Rows[selectedrowsindex[i]].Visible)
                            {
                                string hostname = dataGridView1[HostColumn, selectedrowsindex[i]].Value.ToString();
                                string username = dataGridView1[usernameColumn, selectedrowsindex[i]].Value.ToString();
                                string password = dataGridView1[passwordColumn, selectedrowsindex[i]].Value.ToString();
                                string domain = dataGridView1[domainColumn, selectedrowsindex[i]].Value.ToString();
                                // Same code "1" as the plain install. Only the first bool below
                                // differs, set to true.
                                string actionToTake = "1";

                                WSUSInstallationDelegate WSUSDelegateVariable = new WSUSInstallationDelegate(WSUSInstallDownloadedUpdates);
                                WSUSDelegateVariable.BeginInvoke(hostname, selectedrowsindex[i], script, actionToTake, true, false, username, password, domain, null, null);
                            }
                        }));
                        System.Threading.Thread.Sleep(rowActionIntervalSecondsGlobal * 1000);
                    }
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }

        public void wSUSSearchDownloadInstallUpdatesRebootIfRequiredClick(string script)
        {
            // Starts the reboot-if-required search variant's action on a thread-pool thread,
            // passing the script text.
            genericClickDelegateForWSUSActions genericClickDelegateForWSUSActionsVariable = new genericClickDelegateForWSUSActions(wSUSSearchDownloadInstallUpdatesRebootIfRequiredClickAction);
            genericClickDelegateForWSUSActionsVariable.BeginInvoke(script, null, null);
        }
        #endregion
        #endregion

        /// <summary>
        /// Matches getMacAddress. Its string result is not collected, since BeginInvoke below gets
        /// no callback.
        /// </summary>
        private delegate string getMacAddressDelegate(string ComputerName, int row, string username, string password, string domain);
        /// <summary>
        /// Matches taskKillBatchPatchWUA. Here the row index comes last, after the credentials.
        /// </summary>
        private delegate void taskKillBatchPatchWUADelegate(string computer, string username, string password, string domain, int row);

        /// <summary>
        /// Runs the selection scan on a thread-pool thread, like the last boot time lookup.
        /// </summary>
        public void getMacAddressClick()
        {
            genericClickDelegate wrapperDelegateVariable = new genericClickDelegate(getMacAddressClickAction);
            wrapperDelegateVariable.BeginInvoke(null, null);
        }
        /// <summary>
        /// Starts one MAC address lookup per visible selected host. Like the last boot time lookup,
        /// it only reads data, so there is no confirmation and no pause between hosts.
        /// </summary>
        public void getMacAddressClickAction()
        {
            // Run through Invoke because this action is on a thread-pool thread.
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => (dataGridView1.SelectedRows.Count > 0) && ((dataGridView1.Rows.Count - HiddenHosts) > 0))))
            {
                int[] selectedrowsindex = null;
                dataGridView1.Invoke(new genericClickDelegate(delegate
                {
                    selectedrowsindex = new int[dataGridView1.SelectedRows.Count];
                    int counter = dataGridView1.SelectedRows.Count;
                    foreach (DataGridViewRow dgvRow in dataGridView1.SelectedRows)
                    {
                        selectedrowsindex[(counter - 1)] = dgvRow.Index;
                        counter--;
                    }
                }));

                // No pause between hosts, unlike the actions that change remote hosts.
                for (int i = 0; i < selectedrowsindex.Length; i++)
                {
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        if (dataGridView1.Rows[selectedrowsindex[i]].Visible)
                        {
                            string hostname = dataGridView1[HostColumn, selectedrowsindex[i]].Value.ToString();
                            string username = dataGridView1[usernameColumn, selectedrowsindex[i]].Value.ToString();
                            string password = dataGridView1[passwordColumn, selectedrowsindex[i]].Value.ToString();
                            string domain = dataGridView1[domainColumn, selectedrowsindex[i]].Value.ToString();

                            // The worker gets the row index and the row's credentials, the same
                            // arguments as the boot time lookup.
                            getMacAddressDelegate getMacAddressDelegateVariable = new getMacAddressDelegate(getMacAddress);
                            getMacAddressDelegateVariable.BeginInvoke(hostname, selectedrowsindex[i], username, password, domain, null, null);
                        }
                    }));
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }

        private delegate void autoLogonClickDelegate(string autoLogonUserName, string autoLogonPassword, string autoLogonDomainName);

        /// <summary>
        /// Opens the autologon credentials window for the selected hosts; its OK starts
        /// insertAutologonRegistryKeysClick.
        /// </summary>
        private void showAutoLogonCredentialsFormClick()
        {
            // Runs on the UI thread as part of the click, so the grid is read directly.
            if ((dataGridView1.SelectedRows.Count > 0) && (dataGridView1.Rows.Count - HiddenHosts > 0))
            {
                // Only one credentials window exists at a time. A window that was never made or
                // has been closed (disposed) is created anew; an open one is just brought to the
                // front.
                if (autoLogonCredentialsForm == null || autoLogonCredentialsForm.IsDisposed)
                {
                    autoLogonCredentialsForm = new Form_AutoLogonCredentials(this);
                    autoLogonCredentialsForm.StartPosition = FormStartPosition.Manual;
                    autoLogonCredentialsForm.Owner = this;
                    // Centres the window over its owner. An owner at X 100 with width 800 and a
                    // window 400 wide gives X = 100 + (800 - 400) / 2 = 300; Y works the same way
                    // with heights.
                    autoLogonCredentialsForm.Location = new System.Drawing.Point(autoLogonCredentialsForm.Owner.Location.X + ((autoLogonCredentialsForm.Owner.Width - autoLogonCredentialsForm.Width) / 2), autoLogonCredentialsForm.Owner.Location.Y + ((autoLogonCredentialsForm.Owner.Height - autoLogonCredentialsForm.Height) / 2));
                    // Show is modeless, so this returns at once and the main form stays usable.
                    autoLogonCredentialsForm.Show();
                }
                else
                {
                    autoLogonCredentialsForm.Focus();
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }

        public void insertAutologonRegistryKeysClick(string autoLogonUserName, string autoLogonPassword, string autoLogonDomainName)
        {
            // Carries the three autologon values to the action on a thread-pool thread.
            autoLogonClickDelegate wrapperDelegateVariable = new autoLogonClickDelegate(insertAutologonRegistryKeysClickAction);
            wrapperDelegateVariable.BeginInvoke(autoLogonUserName, autoLogonPassword, autoLogonDomainName, null, null);
        }
        /// <summary>
        /// Inserts the autologon keys on each visible selected host, one host every
        /// rowActionIntervalSecondsGlobal seconds. The OK of the credentials window is the confirmation.
        /// </summary>
        public void insertAutologonRegistryKeysClickAction(string autoLogonUserName, string autoLogonPassword, string autoLogonDomainName)
        {
            // The selection is tested again here because it can change while the credentials
            // window is open.
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => (dataGridView1.SelectedRows.Count > 0) && ((dataGridView1.Rows.Count - HiddenHosts) > 0))))
            {
                int[] selectedrowsindex = null;
                dataGridView1.Invoke(new genericClickDelegate(delegate
                {
                    selectedrowsindex = new int[dataGridView1.SelectedRows.Count];
                    int counter = dataGridView1.SelectedRows.Count;
                    foreach (DataGridViewRow dgvRow in dataGridView1.SelectedRows)
                    {
                        selectedrowsindex[(counter - 1)] = dgvRow.Index;
                        counter--;
                    }
                }));

                for (int i = 0; i < selectedrowsindex.Length; i++)
                {
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        if (dataGridView1.Rows[selectedrowsindex[i]].Visible)
                        {
                            string hostname = dataGridView1[HostColumn, selectedrowsindex[i]].Value.ToString();
                            string username = dataGridView1[usernameColumn, selectedrowsindex[i]].Value.ToString();
                            string password = dataGridView1[passwordColumn, selectedrowsindex[i]].Value.ToString();
                            string domain = dataGridView1[domainColumn, selectedrowsindex[i]].Value.ToString();

                            RemoteLogonRequested remoteLogonRequestedVariable = new RemoteLogonRequested(insertAutoLogonRegistryKeys);
                            // Passes the row's own credentials for the connection, then the three
                            // autologon values entered in the window.
                            remoteLogonRequestedVariable.BeginInvoke(hostname, selectedrowsindex[i], username, password, domain, autoLogonUserName, autoLogonPassword, autoLogonDomainName, null, null);
                        }
                    }));
                    // Spaces the registry writes by rowActionIntervalSecondsGlobal seconds per
                    // selected host.
                    System.Threading.Thread.Sleep(rowActionIntervalSecondsGlobal * 1000);
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }

        public void removeAutologonRegistryKeysClick()
        {
            genericClickDelegate wrapperDelegateVariable = new genericClickDelegate(removeAutologonRegistryKeysClickAction);
            wrapperDelegateVariable.BeginInvoke(null, null);
        }
        /// <summary>
        /// Asks for confirmation, then removes the autologon keys on each visible selected host, one
        /// host every rowActionIntervalSecondsGlobal seconds.
        /// </summary>
        public void removeAutologonRegistryKeysClickAction()
        {
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => (dataGridView1.SelectedRows.Count > 0) && ((dataGridView1.Rows.Count - HiddenHosts) > 0))))
            {
                DialogResult result = MessageBox.Show("Are you sure you want to remove the autologon registry keys on the selected host(s)?", "Confirm Autologon Action", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    int[] selectedrowsindex = null;
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        selectedrowsindex = new int[dataGridView1.SelectedRows.Count];
                        int counter = dataGridView1.SelectedRows.Count;
                        foreach (DataGridViewRow dgvRow in dataGridView1.SelectedRows)
                        {
                            selectedrowsindex[(counter - 1)] = dgvRow.Index;
                            counter--;
                        }
                    }));

                    for (int i = 0; i < selectedrowsindex.Length; i++)
                    {
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            if (dataGridView1.Rows[selectedrowsindex[i]].Visible)
                            {
                                string hostname = dataGridView1[HostColumn, selectedrowsindex[i]].Value.ToString();
                                string username = dataGridView1[usernameColumn, selectedrowsindex[i]].Value.ToString();
                                string password = dataGridView1[passwordColumn, selectedrowsindex[i]].Value.ToString();
                                string domain = dataGridView1[domainColumn, selectedrowsindex[i]].Value.ToString();

                                // removeAutoLogonRegistryKeys has the same signature as the reboot
                                // workers, so RemoteRebootDelegate is reused for it.
                                RemoteRebootDelegate remoteRebootDelegateVariable = new RemoteRebootDelegate(removeAutoLogonRegistryKeys);
                                remoteRebootDelegateVariable.BeginInvoke(hostname, selectedrowsindex[i], username, password, domain, null, null);
                            }
                        }));
                        System.Threading.Thread.Sleep(rowActionIntervalSecondsGlobal * 1000);
                    }
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }

        private void wuaucltResetAuthorizationDetectNowClick()
        {
            // Both wuauclt entries reuse the WSUS string delegate to pass a fixed command line to
            // one shared action.
            genericClickDelegateForWSUSActions d = new genericClickDelegateForWSUSActions(wuaucltClickAction);
            d.BeginInvoke("wuauclt.exe /resetauthorization /detectnow", null, null);
        }

        private void wuaucltReportNowClick()
        {
            genericClickDelegateForWSUSActions d = new genericClickDelegateForWSUSActions(wuaucltClickAction);
            d.BeginInvoke("wuauclt.exe /reportnow", null, null);
        }

        /// <summary>
        /// Sends the wuauclt.exe command to each visible selected host the way the scheduler does:
        /// through executeCustomPsExecCommand, with "-s" ahead of the command.
        /// </summary>
        private void wuaucltClickAction(string command)
        {
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => dataGridView1.SelectedRows.Count > 0 && ((dataGridView1.Rows.Count - HiddenHosts) > 0))))
            {
                // The dialog quotes the exact command, so the user sees what will run.
                DialogResult dialogResult = MessageBox.Show("Are you sure you want to execute '" + command + "' on the selected host(s)?", "Confirm WSUS Action", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.OK)
                {
                    int[] selectedCellsInt = null;
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        selectedCellsInt = new int[dataGridView1.SelectedRows.Count];

                        int i = dataGridView1.SelectedRows.Count;

                        // Same reversed index snapshot as the other actions, under different
                        // variable names.
                        foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                        {
                            selectedCellsInt[(i - 1)] = selectedRow.Index;
                            i--;
                        }//foreach
                    }));

                    for (int j = 0; j < selectedCellsInt.Length; j++)
                    {
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            if (dataGridView1.Rows[selectedCellsInt[j]].Visible)
                            {
                                // Only this loop wraps the cell reads and the start in a try. A
                                // failure for one host is logged to that row, and the loop moves
                                // on to the next host.
                                try
                                {
                                    string hostname = dataGridView1[HostColumn, selectedCellsInt[j]].Value.ToString();
                                    string username = dataGridView1[usernameColumn, selectedCellsInt[j]].Value.ToString();
                                    string password = dataGridView1[passwordColumn, selectedCellsInt[j]].Value.ToString();
                                    string domain = dataGridView1[domainColumn, selectedCellsInt[j]].Value.ToString();

                                    executeCustomPsExecCommandDelegate b = new executeCustomPsExecCommandDelegate(executeCustomPsExecCommand);
                                    b.BeginInvoke(hostname, "-s " + command, username, password, domain, selectedCellsInt[j], null, null);
                                }
                                catch (Exception ex)
                                {
                                    DateTime now = DateTime.Now;
                                    // This code already runs on the UI thread, so Invoke calls the
                                    // logger directly.
                                    dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), "Error: " + ex.Message, selectedCellsInt[j], "Black", now);
                                }
                            }
                        }));
                        // The pause follows each selected index, spacing the commands by
                        // rowActionIntervalSecondsGlobal seconds.
                        Thread.Sleep((rowActionIntervalSecondsGlobal * 1000));
                    }//for
                }//if dialogResult
            }//if selectioncount>0
            else
            {
                messageBoxSelectionEmpty();
            }
        }//wuaucltClickAction

        private void killRemoteUpdateAgentProcessClick()
        {
            // Starts the kill action on a thread-pool thread so the click returns at once.
            genericClickDelegate d = new genericClickDelegate(killRemoteUpdateAgentProcessClickAction);
            d.BeginInvoke(null, null);
        }

        /// <summary>
        /// Asks for confirmation, then runs taskKillBatchPatchWUA for each visible selected host,
        /// one host every rowActionIntervalSecondsGlobal seconds.
        /// </summary>
        private void killRemoteUpdateAgentProcessClickAction()
        {
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => dataGridView1.SelectedRows.Count > 0 && ((dataGridView1.Rows.Count - HiddenHosts) > 0))))
            {
                DialogResult dialogResult = MessageBox.Show("Are you sure you want to kill the remote update agent process on the selected host(s)?", "Confirm WSUS Action", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.OK)
                {
                    int[] selectedCellsInt = null;
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        selectedCellsInt = new int[dataGridView1.SelectedRows.Count];

                        int i = dataGridView1.SelectedRows.Count;

                        foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                        {
                            selectedCellsInt[(i - 1)] = selectedRow.Index;
                            i--;
                        }//foreach
                    }));

                    for (int j = 0; j < selectedCellsInt.Length; j++)
                    {
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            if (dataGridView1.Rows[selectedCellsInt[j]].Visible)
                            {
                                string hostname = dataGridView1[HostColumn, selectedCellsInt[j]].Value.ToString();
                                string username = dataGridView1[usernameColumn, selectedCellsInt[j]].Value.ToString();
                                string password = dataGridView1[passwordColumn, selectedCellsInt[j]].Value.ToString();
                                string domain = dataGridView1[domainColumn, selectedCellsInt[j]].Value.ToString();

                                taskKillBatchPatchWUADelegate b = new taskKillBatchPatchWUADelegate(taskKillBatchPatchWUA);
                                // The row index goes last, matching taskKillBatchPatchWUADelegate.
                                b.BeginInvoke(hostname, username, password, domain, selectedCellsInt[j], null, null);
                            }
                        }));
                        // Same per-host spacing as the other actions that change remote hosts.
                        Thread.Sleep((rowActionIntervalSecondsGlobal * 1000));
                    }//for
                }//if dialogResult
            }//if selectioncount>0
            else
            {
                messageBoxSelectionEmpty();
            }
        }//killRemoteUpdateAgentProcessClickAction

        /// <summary>
        /// Empties the three scheduler cells of each visible selected row. The scheduler skips a
        /// row whose task time is empty, so the row no longer runs a task.
        /// </summary>
        private void clearScheduledTaskClick()
        {
            // Runs directly on the UI thread. Only grid cells change and no remote call is made,
            // so nothing is spaced out.
            if (dataGridView1.SelectedRows.Count > 0 && dataGridView1.Rows.Count - HiddenHosts > 0)
            {
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    // Hidden (removed) rows that are still selected keep their scheduler cells.
                    if (row.Visible)
                    {
                        dataGridView1[ScheduledTaskActionColumn, row.Index].Value = "";
                        dataGridView1[taskRecurrenceColumn, row.Index].Value = "";
                        dataGridView1[ScheduledTaskTimeColumn, row.Index].Value = "";
                    }
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }
    }
}
