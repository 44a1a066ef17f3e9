/*
 * Runs remote Windows Update jobs, reads remote logs, imports and exports row data, and sizes the
 * host grid and its window. Each update action confirms with the user and copies the selected row
 * indices in a single Invoke. For each visible row it reads the host and credential cells and
 * starts WSUSInstallDownloadedUpdates asynchronously, pausing rowActionIntervalSecondsGlobal
 * seconds between rows. That method copies an agent executable to the host, runs it through
 * runPsExec, and marshals each output line back into the row's cells. Log viewing reads a remote
 * file on a pool thread, impersonating the row's account when one is given, then opens a window on
 * the UI thread; the import, export and sizing helpers act on visible selected rows and on column
 * and window widths.
 */
using System;
using App;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Drawing;


namespace RemoteRebootX
{
    public partial class Form_Main : Form
    {
        //WSUS operation click actions



        public void wSUSSearchDownloadInstallUpdatesRebootIfRequiredClickAction(string script)
        {
            // The selection test goes through Invoke, so it reads the grid correctly even when
            // this runs off the UI thread, as its sibling actions below do; it needs at least one
            // selected row and at least one row not counted in HiddenHosts, otherwise the
            // empty-selection message is shown.
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => dataGridView1.SelectedRows.Count > 0 && dataGridView1.Rows.Count - HiddenHosts > 0)))
            {
                // Cancelling the confirmation ends the method with nothing started and no row
                // touched.
                DialogResult result = MessageBox.Show("Are you sure you want to search for, download, and install updates on the selected host(s) and then reboot, if required?", "Confirm WSUS Action", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    // Starts null and is assigned inside the Invoke below; Invoke is synchronous,
                    // so the array is filled before the loop reads it.
                    int[] selectedRows = null;
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        // The array is sized and filled inside the same Invoke, so its length and
                        // contents come from one read of the selection.
                        selectedRows = new int[dataGridView1.SelectedRows.Count];

                        //First step is to step through the selected rows and copy the values into the array, which will exactly match the index of the control
                        //This is done by parsing the index from the last element to the first index value of the datagridview row collection and placing those
                        //values into an incrementally indexed integer array

                        int b = dataGridView1.SelectedRows.Count;
                        foreach (DataGridViewRow n in dataGridView1.SelectedRows)
                        {
                            // Slots are filled from the end: if the selection enumerates indices
                            // 7, 4, 2, then b runs 3, 2, 1 and the array becomes [2, 4, 7].
                            selectedRows[b - 1] = n.Index;
                            b--;
                        }
                    }));

                    //Second step in the process is to loop through the array of incrementally indexed data grid view rows and execute the remote actions,
                    //waiting the configured row action interval between executions

                    for (int j = 0; j < selectedRows.Length; j++)
                    {
                        //only rows that are visible and not filtered out by the search filter are processed
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            // Visibility is checked again per row at dispatch time, so a row
                            // hidden by the filter after the snapshot is skipped, though the sleep
                            // below still runs for it.
                            if (dataGridView1.Rows[selectedRows[j]].Visible)
                            {
                                String hostname = dataGridView1[HostColumn, selectedRows[j]].Value.ToString();
                                String username = dataGridView1[usernameColumn, selectedRows[j]].Value.ToString();
                                String password = dataGridView1[passwordColumn, selectedRows[j]].Value.ToString();
                                String domain = dataGridView1[domainColumn, selectedRows[j]].Value.ToString();
                                // Passed to the agent as its first argument; both
                                // search-download-install actions pass "2", while the install-only
                                // action passes "1".
                                String scriptAction = "2";
                                //reboot the remote box if the reboot flag is checked
                                WSUSInstallationDelegate WSUSInstallDownloadedUpdatesRC = new WSUSInstallationDelegate(WSUSInstallDownloadedUpdates);
                                // Starts the run for this host on a pool thread and returns at
                                // once, so several hosts can be updating at the same moment,
                                // staggered by the sleep; these flags ask for a reboot when the
                                // agent reports one is needed, and for no shutdown.
                                WSUSInstallDownloadedUpdatesRC.BeginInvoke(hostname, selectedRows[j], script, scriptAction, true, false, username, password, domain, null, null);

                            }
                        }));
                        // Blocks the calling thread after every row, including the last one and
                        // any skipped ones; with an interval of 5 and three selected rows the loop
                        // lasts at least 15 seconds.
                        Thread.Sleep(rowActionIntervalSecondsGlobal * 1000);
                    }
                }
            }
            else
            {
                // Reached when nothing is selected or when every row is counted as hidden.
                messageBoxSelectionEmpty();
            }
        }

        //delegate calls to fire the wsus actions when selected by the user

        public void wSUSSearchDownloadInstallUpdatesPlusShutdownClick(string script)
        {
            // BeginInvoke runs the action on a pool thread, so the per-row sleeps do not freeze
            // the form, while the action's Invoke calls still reach the grid on the UI thread.
            genericClickDelegateForWSUSActions userActionDelegate = wSUSSearchDownloadInstallUpdatesPlusShutdownClickAction;
            userActionDelegate.BeginInvoke(script, null, null);
        }

        /// <summary>
        /// Same flow as the reboot-if-required action; only the prompt differs, and
        /// WSUSInstallDownloadedUpdates is asked for a shutdown after a finished run in place of a
        /// reboot.
        /// </summary>
        public void wSUSSearchDownloadInstallUpdatesPlusShutdownClickAction(string script)
        {
            // Marshalled through Invoke because the wrapper above starts this method on a pool
            // thread.
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => dataGridView1.SelectedRows.Count > 0 && dataGridView1.Rows.Count - HiddenHosts > 0)))
            {
                DialogResult result = MessageBox.Show("Are you sure you want to search for, download, and install updates on the selected host(s) and then initiate a remote shutdown?", "Confirm WSUS Action", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    int[] selectedRows = null;
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        selectedRows = new int[dataGridView1.SelectedRows.Count];

                        //First step is to step through the selected rows and copy the values into the array, which will exactly match the index of the control
                        //This is done by parsing the index from the last element to the first index value of the datagridview row collection and placing those
                        //values into an incrementally indexed integer array

                        int b = dataGridView1.SelectedRows.Count;
                        foreach (DataGridViewRow n in dataGridView1.SelectedRows)
                        {
                            // Reverses the enumeration order into the array exactly as the reboot
                            // variant does, so hosts are processed in ascending row index.
                            selectedRows[b - 1] = n.Index;
                            b--;
                        }
                    }));

                    //Second step in the process is to loop through the array of incrementally indexed data grid view rows and execute the remote actions,
                    //waiting the configured row action interval between executions

                    for (int j = 0; j < selectedRows.Length; j++)
                    {
                        //only rows that are visible and not filtered out by the search filter are processed
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            // A row filtered out after the snapshot is skipped here.
                            if (dataGridView1.Rows[selectedRows[j]].Visible)
                            {
                                String hostname = dataGridView1[HostColumn, selectedRows[j]].Value.ToString();
                                String username = dataGridView1[usernameColumn, selectedRows[j]].Value.ToString();
                                String password = dataGridView1[passwordColumn, selectedRows[j]].Value.ToString();
                                String domain = dataGridView1[domainColumn, selectedRows[j]].Value.ToString();
                                // Same agent argument "2" as the other search-and-install action.
                                String scriptAction = "2";
                                WSUSInstallationDelegate WSUSInstallDownloadedUpdatesRC = new WSUSInstallationDelegate(WSUSInstallDownloadedUpdates);
                                // The flags are the reverse of the reboot variant: nothing happens
                                // on exit code 10 alone, but a shutdown follows once the agent
                                // finishes with 0 or 10.
                                WSUSInstallDownloadedUpdatesRC.BeginInvoke(hostname, selectedRows[j], script, scriptAction, false, true, username, password, domain, null, null);
                            }
                        }));
                        // Staggers host launches and blocks only this pool thread.
                        Thread.Sleep(rowActionIntervalSecondsGlobal * 1000);
                    }
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }

        /// <summary>
        /// Wrapper for the install-only shutdown action; it returns immediately while the action
        /// runs on a pool thread.
        /// </summary>
        public void wSUSInstallUpdatesPlusShutdownClick(string script)
        {
            genericClickDelegateForWSUSActions userActionDelegate = wSUSInstallUpdatesPlusShutdownClickAction;
            userActionDelegate.BeginInvoke(script, null, null);
        }

        /// <summary>
        /// Install-only counterpart of the action above: the same selection snapshot, per-row
        /// visibility check and stagger, with a different prompt and agent argument.
        /// </summary>
        public void wSUSInstallUpdatesPlusShutdownClickAction(string script)
        {
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => dataGridView1.SelectedRows.Count > 0 && dataGridView1.Rows.Count - HiddenHosts > 0)))
            {
                DialogResult result = MessageBox.Show("Are you sure you want to install downloaded updates on the selected host(s) and then initiate a remote shutdown?", "Confirm WSUS Action", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    int[] selectedRows = null;
                    // One Invoke both sizes and fills the index array, so rows selected during the
                    // run do not change it.
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        selectedRows = new int[dataGridView1.SelectedRows.Count];

                        //First step is to step through the selected rows and copy the values into the array, which will exactly match the index of the control
                        //This is done by parsing the index from the last element to the first index value of the datagridview row collection and placing those
                        //values into an incrementally indexed integer array

                        int b = dataGridView1.SelectedRows.Count;
                        foreach (DataGridViewRow n in dataGridView1.SelectedRows)
                        {
                            selectedRows[b - 1] = n.Index;
                            b--;
                        }
                    }));

                    //Second step in the process is to loop through the array of incrementally indexed data grid view rows and execute the remote actions,
                    //waiting the configured row action interval between executions

                    for (int j = 0; j < selectedRows.Length; j++)
                    {
                        //only rows that are visible and not filtered out by the search filter are processed
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            // Only rows still visible when their turn comes are sent to the agent.
                            if (dataGridView1.Rows[selectedRows[j]].Visible)
                            {
                                String hostname = dataGridView1[HostColumn, selectedRows[j]].Value.ToString();
                                String username = dataGridView1[usernameColumn, selectedRows[j]].Value.ToString();
                                String password = dataGridView1[passwordColumn, selectedRows[j]].Value.ToString();
                                String domain = dataGridView1[domainColumn, selectedRows[j]].Value.ToString();
                                // The only action in this file that passes "1" to the agent; the
                                // two search actions pass "2".
                                String scriptAction = "1";
                                WSUSInstallationDelegate WSUSInstallDownloadedUpdatesRC = new WSUSInstallationDelegate(WSUSInstallDownloadedUpdates);
                                // A shutdown follows only a run that ended with exit code 0 or 10;
                                // any other code leaves the host running.
                                WSUSInstallDownloadedUpdatesRC.BeginInvoke(hostname, selectedRows[j], script, scriptAction, false, true, username, password, domain, null, null);
                            }
                        }));
                        // Pause between hosts, taken after every row, skipped or not.
                        Thread.Sleep(rowActionIntervalSecondsGlobal * 1000);
                    }
                }
            }
            else
            {
                // Shown when no row is selected or all rows are counted as hidden.
                messageBoxSelectionEmpty();
            }
        }

        /// <summary>
        /// Both install menu entries route to wSUSInstallUpdatesClick with the same agent file
        /// name, which must sit in this program's folder for the copy step to succeed.
        /// </summary>
        private void wSUSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wSUSInstallUpdatesClick("BatchPatchWUA.exe");
        }

        /// <summary>
        /// Second menu entry for the same install action as above.
        /// </summary>
        private void wSUSInstallDownloadedUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wSUSInstallUpdatesClick("BatchPatchWUA.exe"); 
        }

        /// <summary>
        /// Every action delegate targets this method, and its return value is never read, because
        /// the calls are started with BeginInvoke and no EndInvoke is made.
        /// Copies the update agent named by script from this program's folder into the target's
        /// working directory, then runs it there through PsExec with scriptAction,
        /// numberOfUpdatesToInstall and baseFileName (its log). Lines of the form
        /// text#percent#title#-1#-1#-1 go to the progress column, the others to the WSUS column,
        /// then the result. The agent exits with 10 when a reboot is required: then a
        /// reboot follows if rebootIfRequired; a shutdown follows a finished run if
        /// shutdownAfterUpdates. Returns the agent's exit code (PsExec's when it could not run it),
        /// or 1 when the agent could not be copied.
        /// </summary>
        private int WSUSInstallDownloadedUpdates(String ComputerName, int row, string script, string scriptAction, bool rebootIfRequired, bool shutdownAfterUpdates, string username, string password, string domain)
        {
            try
            {
                // The dollar-sign form is used inside this UNC path for the copy, while the colon
                // form goes to PsExec below; both must name the same folder or the agent will not
                // be where it was copied.
                string remoteFolder = @"\\" + ComputerName + @"\" + remoteDirectoryDollarSignNotation;
                // CreateDirectory does nothing when the folder already exists; if the host is
                // unreachable or access is refused, the exception goes to the catch below and the
                // method returns 1.
                Directory.CreateDirectory(remoteFolder);
                // The agent is taken from the folder of the running assembly, not from the current
                // directory, and overwrite is true, so an older copy on the target is replaced on
                // every run.
                File.Copy(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), script), remoteFolder + @"\" + script, true);

                // Written in black before PsExec starts, so the row shows activity before the
                // agent prints anything.
                dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(updateDataGridView_WSUSLog), "Executing " + script, row, "Black");
                // Keeps the last non-progress output line, which is passed to processResultText
                // with the exit code and status; it stays empty if the agent printed only progress
                // lines.
                string lastMessage = "";
                string output, status;
                // After its quoted path the agent gets scriptAction, numberOfUpdatesToInstall and
                // the quoted baseFileName, and -w sets its working directory on the target; the
                // callback runs for each output line and marshals it to the grid as it arrives.
                int exitCode = runPsExec(ComputerName, username, password, domain, "-w " + remoteDirectoryColonNotationWithQuotes + " \"" + remoteDirectoryColonNotation + @"\" + script + "\" " + scriptAction + " " + numberOfUpdatesToInstall + " \"" + baseFileName + "\"", out output, out status, line =>
                {
                    // A line containing # is handed whole to the progress column, which parses it;
                    // every other line becomes both the latest WSUS message and the candidate for
                    // lastMessage.
                    if (line.Contains("#"))
                    {
                        dataGridView1.Invoke(new updateDataGridViewProgressBarColumnDelegate(updateDataGridViewProgressBarColumn), line, row);
                    }
                    else
                    {
                        lastMessage = line;
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(updateDataGridView_WSUSLog), line, row, "Black");
                    }
                });

                // Both 0 and 10 count as finished: the result text is black for them and red for
                // any other code, and a shutdown is only possible after a finished run.
                bool finished = exitCode == 0 || exitCode == 10;
                dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(updateDataGridView_WSUSLog), processResultText(exitCode, lastMessage, status), row, finished ? "Black" : "Red");
                // Checked before the shutdown; with the flag pairs passed by the callers in this
                // file, the reboot and shutdown branches never both run for one call.
                if (rebootIfRequired && exitCode == 10)
                {
                    // Runs synchronously on the same thread after the result has been written, so
                    // the row shows the update outcome before any reboot message.
                    RemoteRebootWMI(ComputerName, row, username, password, domain);
                }
                if (shutdownAfterUpdates && finished)
                {
                    // Reached only when the caller asked for it and the exit code was 0 or 10.
                    RemoteShutdownWMI(ComputerName, row, username, password, domain);
                }
                return exitCode;
            }
            catch (Exception ex)
            {
                // Exceptions from the copy step or anything after it are shown in orange, which
                // keeps them apart from the red of a completed run with a failing code.
                dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(updateDataGridView_WSUSLog), "Failed to execute " + script + ".  " + ex.Message, row, "Orange");
                // Returns 1 for any caught exception; this value does not come from the agent.
                return 1;
            }
        }


        public void wSUSViewBatchPatchLogClick()
        {
            // Begins with a single backslash because wSUSViewLog prefixes \\ and the host name;
            // for host PC01 the full path is \\PC01\ followed by the folder and baseFileName with
            // .log appended.
            String filePath = @"\" + remoteDirectoryDollarSignNotation + @"\" + baseFileName + ".log";
            // Called from menu handlers on the UI thread, so the grid is read directly; only the
            // file read is moved to a pool thread.
            if (dataGridView1.SelectedRows.Count > 0 && dataGridView1.Rows.Count - HiddenHosts > 0)
            {
                foreach (DataGridViewRow rows in dataGridView1.SelectedRows)
                {
                    // Selected rows that are hidden by the filter are skipped.
                    if (rows.Visible)
                    {
                        string hostname = dataGridView1[HostColumn, rows.Index].Value.ToString();
                        string username = (dataGridView1[usernameColumn, rows.Index].Value.ToString());
                        string password = (dataGridView1[passwordColumn, rows.Index].Value.ToString());
                        string domain = (dataGridView1[domainColumn, rows.Index].Value.ToString());
                        wSUSViewLogDelegate WSUSLogViewerRC = new wSUSViewLogDelegate(wSUSViewLog);
                        // One asynchronous read per host, started without waiting, so the log
                        // windows may open in any order.
                        WSUSLogViewerRC.BeginInvoke(hostname, filePath, rows.Index, username, password, domain, null, null);
                    }
                }
            }else {
                messageBoxSelectionEmpty();
            }

        }

        /// <summary>
        /// Same flow as the agent-log viewer, but it opens the Windows Update log on the C$
        /// administrative share.
        /// </summary>
        public void wSUSViewWindowsLogClick()
        {
            // Like the agent-log path, it begins with a backslash so the host can be placed in
            // front of it.
            String filePath = @"\C$\Windows\WindowsUpdate.log";
            if (dataGridView1.SelectedRows.Count > 0 && dataGridView1.Rows.Count - HiddenHosts > 0)
            {
                foreach (DataGridViewRow rows in dataGridView1.SelectedRows)
                {
                    if (rows.Visible)
                    {
                        string hostname = dataGridView1[HostColumn, rows.Index].Value.ToString();
                        string username = (dataGridView1[usernameColumn, rows.Index].Value.ToString());
                        string password = (dataGridView1[passwordColumn, rows.Index].Value.ToString());
                        string domain = (dataGridView1[domainColumn, rows.Index].Value.ToString());
                        wSUSViewLogDelegate WSUSLogViewerRC = new wSUSViewLogDelegate(wSUSViewLog);
                        WSUSLogViewerRC.BeginInvoke(hostname, filePath, rows.Index, username, password, domain, null, null);
                    }
                }
            }
            else 
            {
                messageBoxSelectionEmpty();
            }
        }

        /// <summary>
        /// Shows the log read from the host in a window of its own, one for each host read.
        /// </summary>
        private void wSUSLogViewerPopulate(string hostname, string filePath, string logText)
        {
            // The logViewerForm field keeps only the newest window; earlier windows stay open on
            // their own. The host name, full UNC path and text are all given to the new form.
            logViewerForm = new Form_LogViewer(hostname, @"\\" + hostname + filePath, logText);
            logViewerForm.StartPosition = FormStartPosition.CenterScreen;
            // As an owned window it stays above the main form and closes when the main form
            // closes.
            logViewerForm.Owner = this;
            logViewerForm.Show();
        }

        /// <summary>
        /// Both of these menu entries open the agent's log, not the Windows Update log.
        /// </summary>
        private void wSUSViewLogToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            wSUSViewBatchPatchLogClick();
        }

        /// <summary>
        /// Same target as the entry above: wSUSViewBatchPatchLogClick.
        /// </summary>
        private void wSUSViewLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wSUSViewBatchPatchLogClick();
        }


        /// <summary>
        /// Runs on a pool thread: the file is read here and the window is created on the UI thread
        /// through this.Invoke; errors go to the row's WSUS column.
        /// </summary>
        private void wSUSViewLog(string hostname, string filePath, int row, string username, string password, string domain)
        {
            bool useCreds = true;

            // Credentials are used only when username, password and domain are all non-empty; if
            // any one is blank, the read runs as the current user.
            if (username == "" || password == "" || domain == "")
            {
                useCreds = false;
            }

            string logText;
            string fullPath = @"\\" + hostname + filePath;

            if (useCreds == false)
            {
                try
                {
                    // FileShare.ReadWrite lets the open succeed while another process still has
                    // the log open for writing.
                    FileStream fs = File.Open(fullPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite);
                    using (StreamReader f = new StreamReader(fs))
                    {
                        logText = f.ReadToEnd();
                    }
                    wSUSLogViewerPopulateDelegate WSUSLogViewerPopulateRC = new wSUSLogViewerPopulateDelegate(wSUSLogViewerPopulate);
                    // The window has to be created on the UI thread, so the text is passed through
                    // Invoke, which blocks this thread until wSUSLogViewerPopulate returns.
                    this.Invoke(WSUSLogViewerPopulateRC, new object[] { hostname, filePath, logText });
                }
                catch (Exception ex)
                {
                    updateRebootExceptionsColumnDelegate wsusactioncolumnRC = updateDataGridView_WSUSLog;
                    // Reported in the row in orange, not in a dialog, so one unreachable host does
                    // not hold up the reads of the others.
                    dataGridView1.Invoke(wsusactioncolumnRC, "Failed to read remote WSUS log." + "  " + ex.Message, row, "Orange");
                }
            }
            //try to connect to the remote host with the provided creds
            if (useCreds)
            {
                IntPtr userToken = new IntPtr(0);
                WindowsImpersonationContext context = null;
                try
                {
                    userToken = IntPtr.Zero;

                    bool logonSuccessfulLMTarget = LogonUser(username, domain, password, 2, 0, ref userToken);

                    //Facilitate detailed exception handling.
                    if (!logonSuccessfulLMTarget)
                    {
                        // Read straight after the failed call so no other call can overwrite the
                        // error; the Win32Exception carries its system message to the catch below,
                        // and from there into the row.
                        int returnValueLMTarget = Marshal.GetLastWin32Error();

                        throw new System.ComponentModel.Win32Exception(returnValueLMTarget);
                    }

                    WindowsIdentity identity = new WindowsIdentity(userToken);
                    // From here until Undo, file access on this thread runs as the row's account,
                    // and that is how the UNC read uses the row's credentials.
                    context = identity.Impersonate();

                    FileStream fs = File.Open(fullPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite);
                    using (StreamReader f = new StreamReader(fs))
                    {
                        logText = f.ReadToEnd();
                    }
                    // Restores this thread's own identity before the token is closed and before
                    // the thread returns to the pool.
                    context.Undo();
                    if (userToken != IntPtr.Zero)
                        CloseHandle(userToken);
                    wSUSLogViewerPopulateDelegate WSUSLogViewerPopulateRC = new wSUSLogViewerPopulateDelegate(wSUSLogViewerPopulate);
                    //invoke
                    this.Invoke(WSUSLogViewerPopulateRC, new object[] { hostname, filePath, logText });
                }
                catch (Exception ex)
                {
                    // The context is still null when the logon failed, so Undo is called only if
                    // impersonation actually began.
                    if (context != null)
                        context.Undo();

                    updateRebootExceptionsColumnDelegate wsusactioncolumnRC = updateDataGridView_WSUSLog;
                    // Same orange message as the no-credentials path, with the logon or file error
                    // text appended.
                    dataGridView1.Invoke(wsusactioncolumnRC, "Failed to read remote WSUS log." + "  " + ex.Message, row, "Orange");
                }
            }
        }

        /// <summary>
        /// Writes a header and then one pipe-delimited line of six fields for each visible selected
        /// row, in the order the selection enumerates; an existing file at filename is overwritten.
        /// </summary>
        private void exportFile(string filename) 
        {
            using (TextWriter tw = new StreamWriter(filename))
            {
                string line;
                line = "Host|Ping Reply|Reboot Result|WSUS Result|Last Boot Time|Notes";
                tw.WriteLine(line);
                foreach (DataGridViewRow rows in this.dataGridView1.SelectedRows)
                {
                    if (rows.Visible)
                    {
                        // A null cell is written as the text null, so every line keeps six fields:
                        // a row with only a host and a note gives PC01|null|null|null|null|note.
                        if (dataGridView1[HostColumn, rows.Index].Value != null)
                            line = dataGridView1[HostColumn, rows.Index].Value.ToString() + "|";
                        else
                            line = "null" + "|";
                        if (dataGridView1[PingReplyColumn, rows.Index].Value != null)
                            line = line + dataGridView1[PingReplyColumn, rows.Index].Value.ToString() + "|";
                        else
                            line = line + "null" + "|";
                        if (dataGridView1[RebootMessagesColumn, rows.Index].Value != null)
                            line = line + dataGridView1[RebootMessagesColumn, rows.Index].Value.ToString() + "|";
                        else
                            line = line + "null" + "|";
                        if (dataGridView1[WSUSLogColumn, rows.Index].Value != null)
                            line = line + dataGridView1[WSUSLogColumn, rows.Index].Value.ToString() + "|";
                        else
                            line = line + "null" + "|";
                        if (dataGridView1[LastBootTimeColumn, rows.Index].Value != null)
                            line = line + dataGridView1[LastBootTimeColumn, rows.Index].Value.ToString() + "|";
                        else
                            line = line + "null" + "|";
                        // The last field has no trailing pipe, matching the header's six names.
                        if (dataGridView1[NotesColumn, rows.Index].Value != null)
                            line = line + dataGridView1[NotesColumn, rows.Index].Value.ToString();
                        else
                            line = line + "null";
                        tw.WriteLine(line);
                    }
                }
            }
        }

        public void exportRowsClick() 
        {
            // With nothing usable selected, this returns without a message, unlike the other
            // actions.
            if (dataGridView1.SelectedRows.Count > 0 && dataGridView1.Rows.Count - HiddenHosts > 0)
            {
                SaveFileDialog exportRowsFileDialog = new SaveFileDialog();
                exportRowsFileDialog.Title = "Export rows to pipe delimited file";
                exportRowsFileDialog.InitialDirectory = Environment.ExpandEnvironmentVariables(@"c:\documents and settings\%username%\desktop");
                exportRowsFileDialog.Filter = "Text (*.txt)|*.txt";
                exportRowsFileDialog.FilterIndex = 2;
                exportRowsFileDialog.RestoreDirectory = true;


                if (exportRowsFileDialog.ShowDialog() == DialogResult.OK)
                {

                    // The file is written only when the user confirms a file name.
                    exportFile(exportRowsFileDialog.FileName);
                }
            }
        }

        private void exportRowsToDelimitedFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exportRowsClick();
        }

        private void exportRowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exportRowsClick();
        }

        /// <summary>
        /// Maps values from a text file onto the Notes column of visible selected rows, matching
        /// each row's host name without regard to case.
        /// </summary>
        public void importNotesClick() 
        {
            if (dataGridView1.SelectedRows.Count > 0 && (dataGridView1.Rows.Count - HiddenHosts) > 0)
            {
                String myData;
                OpenFileDialog openFileDialog1 = new OpenFileDialog();

                openFileDialog1.Title = "Import notes file";
                openFileDialog1.InitialDirectory = Environment.ExpandEnvironmentVariables(@"c:\documents and settings\%username%\desktop");
                openFileDialog1.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
                openFileDialog1.FilterIndex = 2;
                openFileDialog1.RestoreDirectory = true;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    //load the file into a list that is read and then compared against the list of selected hosts to map the value of the second file 
                    //column to the notes column
                    StreamReader myFile = File.OpenText(openFileDialog1.FileName);
                    myData = myFile.ReadToEnd();
                    myFile.Close();
                    // Splitting on \n alone leaves a trailing \r on Windows line endings; the \r
                    // is turned into a space below.
                    string[] lines = myData.Split('\n');
                    string[,] tempVar = new string[lines.Length, 2];
                    int tempCounter = 0;
                    foreach (string line in lines)
                    {
                        // Lines without | or # are ignored, and accepted lines are packed from the
                        // start of tempVar, so the unused entries at the end stay null and never
                        // match a host.
                        if (line.Contains("|") || line.Any('#'.Equals)) {//make sure it contains '|' so that multiple delim can access UPPERCASE for comparison
                            // Either character splits the line, so "pc01#rack 4" and "PC01|rack 4"
                            // give the same key; any fields after the second are dropped.
                            string[] tabStings = line.Split('|', '#');
                            // Example: "pc01|rack 4\r" is stored with key PC01 and value "rack 4
                            // ", the carriage return having become a space.
                            tabStings[1] = tabStings[1].Replace('\r', ' ');

                            tempVar[tempCounter, 0] = tabStings[0].ToUpper();   //capitalize the hostname string from the file input for comparison
                            tempVar[tempCounter, 1] = tabStings[1];
                            tempCounter = tempCounter + 1;
                        }
                    }

                    foreach (DataGridViewRow rows in this.dataGridView1.SelectedRows)
                    {
                        if (rows.Visible)
                        {
                            // Every stored line is compared, so when a host appears more than once
                            // the last matching line wins; rows with no match keep their old
                            // notes.
                            for (int j = 0; j < lines.Length; j++)
                            {
                                if (this.dataGridView1[HostColumn, rows.Index].Value.ToString().ToUpper() == tempVar[j, 0])
                                {
                                    dataGridView1[NotesColumn, rows.Index].Value = tempVar[j, 1];
                                }
                            }
                        }
                    }
                }

                // This and the resizing below also run when the dialog is cancelled, so the Notes
                // column is shown either way.
                if (!dataGridView1.Columns[NotesColumn].Visible)
                {
                    dataGridView1.Columns[NotesColumn].Visible = true;
                }

                if (autoSizeColumnWidthBool)
                {
                    autoSizeColumnWidths();
                }

                if (autoSizeWindowWidthBool)
                {
                    autoSizeWindowWidth();
                }

                if (autoSizeWindowHeightBool)
                {
                    autoSizeWindowHeight();
                }

                // Called last, after the optional width and height adjustments.
                setAutoSizeColumnMode();
            }
            else {
                messageBoxSelectionEmpty();
            }
        
        }

        /// <summary>
        /// Same parsing and matching as importNotesClick, but the second field goes into the MAC
        /// address column.
        /// </summary>
        public void importMACsClick() 
        {
            if (dataGridView1.SelectedRows.Count > 0 && dataGridView1.Rows.Count - HiddenHosts > 0)
            {
                String myData;
                OpenFileDialog openFileDialog1 = new OpenFileDialog();

                openFileDialog1.Title = "Import MAC Addresses file";
                openFileDialog1.InitialDirectory = Environment.ExpandEnvironmentVariables(@"c:\documents and settings\%username%\desktop");
                openFileDialog1.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
                openFileDialog1.FilterIndex = 2;
                openFileDialog1.RestoreDirectory = true;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    //load the file into a list that is read and then compared against the list of selected hosts to map the value of the second file 
                    //column to the MAC address column
                    StreamReader myFile = File.OpenText(openFileDialog1.FileName);
                    myData = myFile.ReadToEnd();
                    myFile.Close();
                    string[] lines = myData.Split('\n');
                    string[,] tempVar = new string[lines.Length, 2];
                    int tempCounter = 0;
                    foreach (string line in lines)
                    {
                        // Lines with neither | nor # are skipped.
                        if (line.Contains("|") || line.Any('#'.Equals))
                        {//make sure it contains '|' so that multiple delim can access UPPERCASE for comparison
                            string[] tabStings = line.Split('|', '#');
                            tabStings[1] = tabStings[1].Replace('\r', ' ');

                            tempVar[tempCounter, 0] = tabStings[0].ToUpper();   //capitalize the hostname string from the file input for comparison
                            tempVar[tempCounter, 1] = tabStings[1];
                            tempCounter = tempCounter + 1;
                        }
                    }

                    foreach (DataGridViewRow rows in this.dataGridView1.SelectedRows)
                    {
                        if (rows.Visible)
                        {
                            for (int j = 0; j < lines.Length; j++)
                            {
                                // The last matching line in the file wins for a host listed more
                                // than once.
                                if (this.dataGridView1[HostColumn, rows.Index].Value.ToString().ToUpper() == tempVar[j, 0])
                                {
                                    dataGridView1[macAddressColumn, rows.Index].Value = tempVar[j, 1];
                                }
                            }
                        }
                    }
                }

                // Like the notes import, the column is revealed and resized even if the dialog was
                // cancelled.
                if (!dataGridView1.Columns[macAddressColumn].Visible)
                {
                    dataGridView1.Columns[macAddressColumn].Visible = true;
                }

                if (autoSizeColumnWidthBool)
                {
                    autoSizeColumnWidths();
                }

                if (autoSizeWindowWidthBool)
                {
                    autoSizeWindowWidth();
                }

                if (autoSizeWindowHeightBool)
                {
                    autoSizeWindowHeight();
                }

                setAutoSizeColumnMode();
            }
            else {
                messageBoxSelectionEmpty();
            }
        }

        /// <summary>
        /// Both notes menu entries call importNotesClick.
        /// </summary>
        private void importNotesFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            importNotesClick();
        }


        private void importNotesFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            importNotesClick();
        }



        /// <summary>
        /// Both the default and the alternating style get the colour, so every selected row has the
        /// same highlight; the value is also stored in rowSelectionColor for the getter below.
        /// </summary>
        public void setDataGridViewSelectionBackColor(Color myColor) //delegate for changing the theme colors called from settings form
        {
            dataGridView1.DefaultCellStyle.SelectionBackColor = myColor;
            dataGridView1.AlternatingRowsDefaultCellStyle.SelectionBackColor = myColor;
            rowSelectionColor = myColor; //this value is setting the global class private value for the highlight standard
        }

        /// <summary>
        /// Returns the colour last set through setDataGridViewSelectionBackColor.
        /// </summary>
        public Color getDataGridViewSelectionBackColor()
        {
            return (rowSelectionColor);
        }


        /// <summary>
        /// TrackBar.Value throws ArgumentOutOfRangeException for a value outside the bar's Minimum
        /// to Maximum range, so trackBarValue must lie within it.
        /// </summary>
        public void setDataGridViewAlternatingRowsBackColor(Color myColor, int trackBarValue) //delegate for changing the theme colors called from settings form
        {
            this.dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = myColor;
            trackBar2.Value = trackBarValue;
        }




        private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // HitTest gives RowIndex -1 for the column header row and for empty space below the
            // rows; double-clicks there do nothing.
            DataGridView.HitTestInfo hit = this.dataGridView1.HitTest(e.X, e.Y);
            if (hit.RowIndex == -1)
            {
                return;
            }
            // Toggles every visible selected row, not only the row under the pointer.
            expandCollapseRowHeight();
        }

        /// <summary>
        /// Sizes each visible column except the disk-space and progress columns to fit its header
        /// and the rows on screen, capped at
        /// globalMaxColumnWidthAllowedToBeSetByAutoSizeColumnWidths.
        /// </summary>
        public void autoSizeColumnWidths()
        {
            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                DataGridViewColumn column_ = this.dataGridView1.Columns[i];

                if (column_.Visible && column_.Index != diskSpaceColumn && column_.Index != progressBarColumn)
                {
                    int width = column_.GetPreferredWidth(DataGridViewAutoSizeColumnMode.DisplayedCells, true);
                    // This is the column's current width, which the ping column uses as a floor.
                    int headerWidth = column_.Width;

                    // While the ping column is under 190 it can only grow: at 150, a preferred
                    // width of 170 gives 170 and one of 120 keeps 150, and any width above the cap
                    // is cut to the cap; from 190 up it is sized like the other columns and can
                    // shrink.
                    if (column_.Index == PingReplyColumn && (headerWidth < 190))
                    {
                        if (width > headerWidth)
                        {
                            column_.Width = width; ;
                        }
                        if (width > globalMaxColumnWidthAllowedToBeSetByAutoSizeColumnWidths)
                        {
                            column_.Width = globalMaxColumnWidthAllowedToBeSetByAutoSizeColumnWidths;
                        }
                    }
                    else
                    {
                        // Example with a cap of 300: a preferred width of 120 sets 120, and one of
                        // 420 sets 300.
                        if (width < globalMaxColumnWidthAllowedToBeSetByAutoSizeColumnWidths)
                        {
                            column_.Width = width; ;
                        }
                        else {
                            column_.Width = globalMaxColumnWidthAllowedToBeSetByAutoSizeColumnWidths;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds up the widths the visible columns would take, then sets the form width from the
        /// total, clamped between the configured minimum and maximum.
        /// </summary>
        public void autoSizeWindowWidth()
        {
            int predefinedWidth = 0;
            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                DataGridViewColumn column_ = this.dataGridView1.Columns[i];
                if (column_.Visible)
                {
                    if (column_.Index != diskSpaceColumn && column_.Index != progressBarColumn)
                    {
                        int width = column_.GetPreferredWidth(DataGridViewAutoSizeColumnMode.DisplayedCells, true);

                        //ping results max width discovery
                        if (width > globalMaxColumnWidthAllowedToBeSetByAutoSizeColumnWidths && autoSizeColumnWidthBool)
                        {
                            width = globalMaxColumnWidthAllowedToBeSetByAutoSizeColumnWidths;
                        }

                        predefinedWidth = predefinedWidth + width;
                    }
                    else
                    {
                        if (column_.Index == diskSpaceColumn)
                        {
                            // The disk-space and progress columns count at their current widths,
                            // because autoSizeColumnWidths skips them.
                            predefinedWidth = predefinedWidth + dataGridView1.Columns[diskSpaceColumn].Width;
                        }
                        else if (column_.Index == progressBarColumn)
                        {
                            predefinedWidth = predefinedWidth + dataGridView1.Columns[progressBarColumn].Width;
                        }
                    }
                }
            }

            //if the stepping result falls below the bounds of the minimum set forth, keep the window in the reasonable width bounds,
            //otherwise forget the headaches...old school mode...retaining consistency on the GUI drawing experience without crazy resizes
            if (predefinedWidth < globalMinWindowWidthForAutoResize)
            {
                // Example with a minimum of 600 and a maximum of 1400: a total of 500 gives 600,
                // 900 gives 954, and 1380 gives 1400 because 1434 exceeds the maximum.
                this.Width = globalMinWindowWidthForAutoResize;
            }
            else if ((predefinedWidth + 54) > globalMaxWindoWidthAllowedToBeSetByAutoSizeWindowWidth)
            {
                this.Width = globalMaxWindoWidthAllowedToBeSetByAutoSizeWindowWidth;
            }
            else
            {
                // The fixed 54 is added to the total both in the maximum test and in the result.
                this.Width = (predefinedWidth + 54);
            }
        }

        public void autoSizeWindowHeight()
        {
            // Height follows width at 3:5 with integer division, so this must run after any width
            // change: a width of 954 gives 2862 / 5 = 572.
            this.Height = ((this.Width) * 3 / 5);
        }

        /// <summary>
        /// This toggles each visible selected row. A row taller than the row template collapses
        /// back to its height with default wrapping. Any other row turns on wrapping and grows to
        /// fit all its cells.
        /// </summary>
        private void expandCollapseRowHeight()
        {
            if (dataGridView1.SelectedRows.Count > 0 && dataGridView1.Rows.Count - HiddenHosts > 0)
            {
                foreach (DataGridViewRow rows in dataGridView1.SelectedRows)
                {
                    if (rows.Visible)
                    {
                        if (rows.Height > dataGridView1.RowTemplate.Height)
                        {
                            rows.DefaultCellStyle.WrapMode = DataGridViewTriState.NotSet;

                            rows.Height = dataGridView1.RowTemplate.Height;
                        }
                        else
                        {
                            rows.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                            // With the last argument true, the height is measured at the current
                            // column widths, so the wrapped text of each cell fits.
                            int height = rows.GetPreferredHeight(rows.Index, DataGridViewAutoSizeRowMode.AllCellsExceptHeader, true);

                            rows.Height = height;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens a single palette window: a new one is made only when none exists or the last one
        /// was disposed, and otherwise the open one gets focus.
        /// </summary>
        private void colorSelectorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((colorPaletteForm == null) || (colorPaletteForm.IsDisposed))
            {
                colorPaletteForm = new Form_ColorPalette(this);
                colorPaletteForm.StartPosition = FormStartPosition.Manual;
                colorPaletteForm.Owner = this;
                // Centres over the owner: an owner at X 100 that is 1000 wide, with a palette 400
                // wide, gives X = 100 + 300 = 400; Y comes from the heights the same way.
                colorPaletteForm.Location = new Point(colorPaletteForm.Owner.Location.X + (colorPaletteForm.Owner.Width - colorPaletteForm.Width) / 2, colorPaletteForm.Owner.Location.Y + (colorPaletteForm.Owner.Height - colorPaletteForm.Height) / 2);
                colorPaletteForm.Show();
            }
            else
            {
                colorPaletteForm.Focus();
            }
        }

        /// <summary>
        /// Same single-instance palette logic as colorSelectorToolStripMenuItem_Click.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if ((colorPaletteForm == null) || (colorPaletteForm.IsDisposed))
            {
                colorPaletteForm = new Form_ColorPalette(this);
                colorPaletteForm.StartPosition = FormStartPosition.Manual;
                colorPaletteForm.Owner = this;
                colorPaletteForm.Location = new Point(colorPaletteForm.Owner.Location.X + (colorPaletteForm.Owner.Width - colorPaletteForm.Width) / 2, colorPaletteForm.Owner.Location.Y + (colorPaletteForm.Owner.Height - colorPaletteForm.Height) / 2);
                colorPaletteForm.Show();
            }
            else
            {
                colorPaletteForm.Focus();
            }
        }

        //call the about form
        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The about window uses the same single-instance pattern and receives buildDateTime
            // together with this form.
            if ((aboutForm == null) || (aboutForm.IsDisposed))
            {
                aboutForm = new Form_About(this, buildDateTime);
                aboutForm.StartPosition = FormStartPosition.Manual;
                aboutForm.Owner = this;
                aboutForm.Location = new Point(aboutForm.Owner.Location.X + (aboutForm.Owner.Width - aboutForm.Width) / 2, aboutForm.Owner.Location.Y + (aboutForm.Owner.Height - aboutForm.Height) / 2);
                aboutForm.Show();
            }
            else
            {
                aboutForm.Focus();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises the form's closing events, so a closing handler can still act or
            // cancel.
            this.Close();
        }

        //
        //
        ///Paypal
        //
        //


        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Opens the donation page through donatePayPal.
            donatePayPal();
        }

        private void pictureBox2_MouseEnter(object sender, EventArgs e)
        {
            // The cursor is set on the whole form and put back in the matching MouseLeave handler
            // below.
            this.Cursor = Cursors.Hand;
        }

        private void pictureBox2_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void labelCredentials_MouseEnter(object sender, EventArgs e)
        {
            // Hand cursor over the credentials label, reset on leave.
            this.Cursor = Cursors.Hand;
        }

        private void labelCredentials_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            // Hand cursor over the palette image, which opens the colour window on click.
            this.Cursor = Cursors.Hand;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same single-instance palette logic as the handlers above.
        /// </summary>
        private void changeRowColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((colorPaletteForm == null) || (colorPaletteForm.IsDisposed))
            {
                colorPaletteForm = new Form_ColorPalette(this);
                colorPaletteForm.StartPosition = FormStartPosition.Manual;
                colorPaletteForm.Owner = this;
                colorPaletteForm.Location = new Point(colorPaletteForm.Owner.Location.X + (colorPaletteForm.Owner.Width - colorPaletteForm.Width) / 2, colorPaletteForm.Owner.Location.Y + (colorPaletteForm.Owner.Height - colorPaletteForm.Height) / 2);
                colorPaletteForm.Show();
            }
            else
            {
                colorPaletteForm.Focus();
            }
        }

        private void donatePayPal()
        {
            String link = "https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=PAYPAL_BUTTON_ID";
            // On .NET Framework, Process.Start passes a web address to the shell, which opens it
            // in the default browser.
            System.Diagnostics.Process.Start(link);
        }

        private void donateViaPayPalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            donatePayPal();
        }

        /// <summary>
        /// Same single-instance palette logic as the handlers above.
        /// </summary>
        private void changeRowColorToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if ((colorPaletteForm == null) || (colorPaletteForm.IsDisposed))
            {
                colorPaletteForm = new Form_ColorPalette(this);
                colorPaletteForm.StartPosition = FormStartPosition.Manual;
                colorPaletteForm.Owner = this;
                colorPaletteForm.Location = new Point(colorPaletteForm.Owner.Location.X + (colorPaletteForm.Owner.Width - colorPaletteForm.Width) / 2, colorPaletteForm.Owner.Location.Y + (colorPaletteForm.Owner.Height - colorPaletteForm.Height) / 2);
                colorPaletteForm.Show();
            }
            else
            {
                colorPaletteForm.Focus();
            }
        }

        //
        //Menu Items
        //
        //

        private void notesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the Notes column; the notes import switches it back on after an import.
            DataGridViewColumn expectedNotesColumn = dataGridView1.Columns[NotesColumn];

            if (expectedNotesColumn.Visible)
            {
                expectedNotesColumn.Visible = false;
            }
            else
            {
                expectedNotesColumn.Visible = true;
            }
        }

        private void rebootforceIfRequiredToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both force-reboot menu entries call rebootWMIForceIfRequiredClick.
            rebootWMIForceIfRequiredClick();
        }

        private void rebootforceIfRequiredToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rebootWMIForceIfRequiredClick();
        }

        //wsus menu items

        private void wSUSInstallUpdatesRebootIfRequiredToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This and the following menu entries pass the same agent file name to the click
            // wrappers, which carry out the selection checks and confirmation.
            wSUSInstallUpdatesRebootIfRequiredClick("BatchPatchWUA.exe");
        }

        private void wSUSInstallUpdatesAndRebootIfRequiredToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wSUSInstallUpdatesRebootIfRequiredClick("BatchPatchWUA.exe");
        }

        private void wSUSSearchDownloadAndInstallUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wSUSSearchDownloadInstallUpdatesClick("BatchPatchWUA.exe");
        }

        private void wSUSSearchDownloadInstallAndRebootIfRequiredToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wSUSSearchDownloadInstallUpdatesRebootIfRequiredClick("BatchPatchWUA.exe");
        }

        private void wSUSSearchDownloadAndInstallUpdatesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            wSUSSearchDownloadInstallUpdatesClick("BatchPatchWUA.exe");
        }

        private void wSUSSearchDownloadInstallAndRebootIfRequiredToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            wSUSSearchDownloadInstallUpdatesRebootIfRequiredClick("BatchPatchWUA.exe");
        }

       //state menu click actions

        private void importStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loads saved grid state through loadStateClick.
            loadStateClick();
        }

        private void exportStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves grid state through saveStateClick.
            saveStateClick();
        }

        public void updateDataGridView_WakeOnLanBroadcastAndPortColumn(string value)
        {
            // When auto-unhide is on, a hidden column is shown before writing, and the column size
            // mode is reapplied only in that case.
            if (autoUnHideColumnsBool)
            {
                if (!dataGridView1.Columns[wakeOnLanBroadcastAndPortColumn].Visible)
                {
                    dataGridView1.Columns[wakeOnLanBroadcastAndPortColumn].Visible = true;
                    setAutoSizeColumnMode();
                }
            }

            if (dataGridView1.SelectedRows.Count > 0 && ((dataGridView1.Rows.Count - HiddenHosts) > 0))
            {
                foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                {
                    if (selectedRow.Visible)
                    {
                        // The same value is written to every visible selected row; with nothing
                        // selected, only the unhide and resizing steps run.
                        dataGridView1[wakeOnLanBroadcastAndPortColumn, selectedRow.Index].Value = value;
                    }
                }//foreach
            }//if selectioncount>0

            // The same optional resizing as the import actions, without the final
            // setAutoSizeColumnMode call.
            if (autoSizeColumnWidthBool)
            {
                autoSizeColumnWidths();
            }

            if (autoSizeWindowWidthBool)
            {
                autoSizeWindowWidth();
            }

            if (autoSizeWindowHeightBool)
            {
                autoSizeWindowHeight();
            }
        }//updateDataGridView_WakeOnLanBroadcastAndPortColumn



    }
}
