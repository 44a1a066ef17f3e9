/*
 * Runs the host grid's actions on the selected rows: job queues, custom remote and local commands,
 * patch deployment, C: drive space and stopped-service checks over WMI, remote desktop sessions
 * and a check for a newer build. The execute and check handlers hand their work to a thread-pool
 * thread through BeginInvoke, snapshot the selected row indexes and read each visible row's cells
 * through Invoke on the UI thread, then start one background worker per row. The job queue and
 * command actions also ask for confirmation and wait rowActionIntervalSecondsGlobal seconds
 * between rows. Workers report back only through Invoke calls to the grid's column and
 * all-messages updaters. Remote commands go through runPsExec and local ones through runProcess,
 * and processResultText turns an exit code and captured text into one log line.
 */
using System;
using App;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net;
using System.Threading;

namespace RemoteRebootX
{
    public partial class Form_Main : Form
    {
        private void executeJobQueueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            executeJobQueueClick();
        }

        private void executeJobQueueClick()
        {
            // BeginInvoke on the delegate runs executeJobQueueClickAction on a thread-pool thread,
            // so the UI thread stays free while the action waits on its confirmation box and its
            // per-row intervals; everything that touches the grid from there has to go through
            // Invoke.
            genericClickDelegate d = new genericClickDelegate(executeJobQueueClickAction);
            d.BeginInvoke(null, null);
        }

        private void executeJobQueueClickAction()
        {
            // The selection test runs on the UI thread and its boxed bool comes back through
            // Invoke. Subtracting HiddenHosts means the action needs at least one visible row as
            // well as a selection: 10 rows of which 10 are hidden gives 0, and the empty-selection
            // message is shown instead.
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => dataGridView1.SelectedRows.Count > 0 && ((dataGridView1.Rows.Count - HiddenHosts) > 0))))
            {
                DialogResult dialogResult = MessageBox.Show("Are you sure you want to execute the job queue specified for the selected host(s)?", "Confirm Action", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.OK)
                {
                    // Row indexes are copied out in one UI-thread call, so later changes to the
                    // selection do not alter which rows this run handles. Filling from the end
                    // stores them in the reverse of SelectedRows' enumeration order: enumeration
                    // order 7, 3, 5 gives the array {5, 3, 7}.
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
                        // Each row's cells are read on the UI thread, and Convert.ToString turns
                        // an empty cell into "" instead of failing. A row that is hidden at this
                        // point is skipped, though the interval below is still waited for it.
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            if (dataGridView1.Rows[selectedCellsInt[j]].Visible)
                            {
                                string hostname = Convert.ToString(dataGridView1[HostColumn, selectedCellsInt[j]].Value);
                                string username = Convert.ToString(dataGridView1[usernameColumn, selectedCellsInt[j]].Value);
                                string password = Convert.ToString(dataGridView1[passwordColumn, selectedCellsInt[j]].Value);
                                string domain = Convert.ToString(dataGridView1[domainColumn, selectedCellsInt[j]].Value);
                                string psexecCommand = Convert.ToString(dataGridView1[customPsExecColumn, selectedCellsInt[j]].Value);
                                string localCommand = Convert.ToString(dataGridView1[localProcessColumn, selectedCellsInt[j]].Value);
                                string patchCommand = Convert.ToString(dataGridView1[customPatchColumn, selectedCellsInt[j]].Value);
                                string patchInstaller = Convert.ToString(dataGridView1[customPatchInstallerColumn, selectedCellsInt[j]].Value);

                                // The queue cell holds one step per line; executeJobQueue matches
                                // each line against its known step texts.
                                string[] jobQueueArray = Convert.ToString(dataGridView1[jobQueueColumn, selectedCellsInt[j]].Value).Split(new char[] { '\n' });


                                // executeJobQueue starts on its own pool thread, so this Invoke
                                // returns at once. Queues of different rows therefore run side by
                                // side, while the steps of one row stay in order.
                                jobQueueLauncherDelegate b = new jobQueueLauncherDelegate(executeJobQueue);
                                b.BeginInvoke(hostname, selectedCellsInt[j], username, password, domain, localCommand, psexecCommand, patchCommand, patchInstaller, jobQueueArray, null, null);
                            }
                        }));
                        
                        // Spacing between row launches, in seconds: with an interval of 5 and
                        // three rows, the queues start at about 0, 5 and 10 seconds, and this
                        // worker returns about 15 seconds in because the wait also follows the
                        // last row. An interval of 0 launches all rows back to back.
                        Thread.Sleep((rowActionIntervalSecondsGlobal * 1000));
                    }

                }//if dialogResult
            }//if selectioncount>0
            else
            {
                // Reached when nothing is selected or every row is hidden.
                messageBoxSelectionEmpty();
            }
        }//executeJobQueueClickAction



        /// <summary>
        /// Runs the row's steps in order, each to its end before the next starts: the scheduler's
        /// actions, called here on this thread, and "Wait N seconds". A step it does not know is
        /// reported in the row's messages and skipped.
        /// </summary>
        private void executeJobQueue(string hostname, int row, string username, string password, string domain, string localCommand, string psexecCommand, string patchCommand, string patchInstaller, string[] jobQueueArray)
        {
            foreach (string jobQueueEntry in jobQueueArray)
            {
                // The '\r' of CRLF text is cut off here; blank entries (an empty queue, a trailing newline) are no steps.
                string job = jobQueueEntry.Trim();
                if (job == "")
                {
                    continue;
                }
                // Each step is logged in the row's messages before it runs, so a step that blocks
                // for a long time shows up as the last "Executing" entry for that row.
                dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), "Job Queue: Executing: " + job, row, "Black", DateTime.Now);
                int secondsToWait;
                // A step must match a case exactly, capitals and spacing included; only the
                // surrounding whitespace has been removed.
                switch (job)
                {
                    // The first string passed to WSUSInstallDownloadedUpdates is "0" for the
                    // download-only step, "1" for the steps that install already downloaded
                    // updates, and "2" for download and install. The first bool is set only for
                    // the reboot-if-required variants and the second only for the shutdown
                    // variants. All seven steps pass the same agent executable name.
                    case "WSUS - download available updates":
                        WSUSInstallDownloadedUpdates(hostname, row, "BatchPatchWUA.exe", "0", false, false, username, password, domain);
                        break;
                    case "WSUS - install downloaded updates":
                        WSUSInstallDownloadedUpdates(hostname, row, "BatchPatchWUA.exe", "1", false, false, username, password, domain);
                        break;
                    case "WSUS - install downloaded updates + reboot if required":
                        WSUSInstallDownloadedUpdates(hostname, row, "BatchPatchWUA.exe", "1", true, false, username, password, domain);
                        break;
                    case "WSUS - download and install updates":
                        WSUSInstallDownloadedUpdates(hostname, row, "BatchPatchWUA.exe", "2", false, false, username, password, domain);
                        break;
                    case "WSUS - download and install updates + reboot if required":
                        WSUSInstallDownloadedUpdates(hostname, row, "BatchPatchWUA.exe", "2", true, false, username, password, domain);
                        break;
                    case "WSUS - install downloaded updates + shutdown":
                        WSUSInstallDownloadedUpdates(hostname, row, "BatchPatchWUA.exe", "1", false, true, username, password, domain);
                        break;
                    case "WSUS - download and install updates + shutdown":
                        WSUSInstallDownloadedUpdates(hostname, row, "BatchPatchWUA.exe", "2", false, true, username, password, domain);
                        break;
                    // As in the scheduler, the row is pinged before a reboot or shutdown.
                    case "Reboot (normal)":
                        // Invoke waits for pingSingleRow to return on the UI thread before the WMI
                        // call below starts.
                        Invoke(new pingSingleRowDelegate(pingSingleRow), new object[] { row });
                        RemoteRebootWMI(hostname, row, username, password, domain);
                        break;
                    case "Reboot (force, if required)":
                        Invoke(new pingSingleRowDelegate(pingSingleRow), new object[] { row });
                        RemoteRebootWMIForceIfRequired(hostname, row, username, password, domain);
                        break;
                    case "Reboot (force always)":
                        Invoke(new pingSingleRowDelegate(pingSingleRow), new object[] { row });
                        RemoteRebootWMIForce(hostname, row, username, password, domain);
                        break;
                    case "Shutdown (normal)":
                        Invoke(new pingSingleRowDelegate(pingSingleRow), new object[] { row });
                        RemoteShutdownWMI(hostname, row, username, password, domain);
                        break;
                    case "Shutdown (force, if required)":
                        Invoke(new pingSingleRowDelegate(pingSingleRow), new object[] { row });
                        RemoteShutdownWMIForceIfRequired(hostname, row, username, password, domain);
                        break;
                    case "Shutdown (force always)":
                        Invoke(new pingSingleRowDelegate(pingSingleRow), new object[] { row });
                        RemoteShutdownWMIForce(hostname, row, username, password, domain);
                        break;
                    case "Wake On LAN":
                        // The MAC of column 1, or the host name when it is blank, as the scheduler does.
                        string wolMac = Convert.ToString(dataGridView1[macAddressColumn, row].Value).Trim();
                        wakeOnLan(wolMac != "" ? wolMac : hostname, Convert.ToString(dataGridView1[wakeOnLanBroadcastAndPortColumn, row].Value), row);
                        break;
                    // These three steps use the row's command, local command, patch folder and
                    // installer as captured when the queue was launched, not the grid's current
                    // values.
                    case "Execute custom psexec command":
                        executeCustomPsExecCommand(hostname, psexecCommand, username, password, domain, row);
                        break;
                    case "Execute local command":
                        executeLocalProcess(hostname, localCommand, username, password, domain, row);
                        break;
                    case "Execute patch deployment":
                        executePatchInstallation(hostname, patchInstaller, patchCommand, username, password, domain, row);
                        break;
                    // The fixed update-agent commands go through the same path as the custom
                    // command step, with PsExec's -s option in front and the row's credentials.
                    case "WSUS - wuauclt.exe /resetauthorization /detectnow":
                        executeCustomPsExecCommand(hostname, "-s wuauclt.exe /resetauthorization /detectnow", username, password, domain, row);
                        break;
                    case "WSUS - wuauclt.exe /reportnow":
                        executeCustomPsExecCommand(hostname, "-s wuauclt.exe /reportnow", username, password, domain, row);
                        break;
                    // Parsing of "Wait N seconds": for "Wait 30 seconds" (length 15) the number
                    // starts after "Wait " at index 5 and spans 15 − 13 = 2 characters, "30". The
                    // 13 is the length of "Wait " plus " seconds".
                    default:
                        // "Wait N seconds", as the job queue window writes it.
                        if (job.StartsWith("Wait ") && job.EndsWith(" seconds") && int.TryParse(job.Substring(5, job.Length - 13), out secondsToWait))
                        {
                            // Blocks only this row's queue thread; other rows and the UI keep
                            // running.
                            threadWaiter(secondsToWait);
                            dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), "Job Queue: Waited " + secondsToWait + " seconds", row, "Black", DateTime.Now);
                        }
                        else
                        {
                            // Red marks a line the queue could not match; the queue then goes on
                            // with its next line.
                            dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), "Job Queue: Unknown step skipped: " + job, row, "Red", DateTime.Now);
                        }
                        break;
                }
            }
            // Logged once every line has been handled, whether it was run, waited on or skipped.
            dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), "Job Queue: Finished", row, "Black", DateTime.Now);
        }//executeJobQueue


        private void threadWaiter(int secondsToWait)
        {
            // Seconds to milliseconds for Thread.Sleep: 30 gives 30000, and the calling thread is
            // blocked for the whole time.
            int sleepMili = secondsToWait * 1000;
            Thread.Sleep(sleepMili);
        }

        private void trackBar2_Scroll(object sender, EventArgs e)
        {
            // The track bar value is subtracted from 255 on each of the three channels, giving a
            // grey for the alternating rows: value 20 gives RGB (235, 235, 235), and value 0
            // leaves them white.
            double trackVal = Convert.ToDouble(trackBar2.Value);
            double defaultColColor = Convert.ToDouble("255");

            double defaultAltColor1 = defaultColColor;
            double defaultAltColor2 = defaultColColor;
            double defaultAltColor3 = defaultColColor;

            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(Convert.ToInt32(defaultAltColor1 - trackVal), Convert.ToInt32(defaultAltColor2 - trackVal), Convert.ToInt32(defaultAltColor3 - trackVal));
        }

        private void importMACAddressColumnFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            importMACsClick();
        }

        private void dataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            setAutoSizeColumnMode();
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            // Clicking the picture shows or hides the row-shade track bar; the enter and leave
            // handlers below switch to a hand cursor while the pointer is over it.
            trackBar2.Visible = !trackBar2.Visible;
        }

        private void pictureBox4_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void pictureBox4_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }


        /// <summary>
        /// This runs on a pool thread. Every grid write goes through Invoke to marshal onto the UI
        /// thread. On failure the exception text goes to the column's updater, which shows "Failed to
        /// retrieve data", and an empty string is returned.
        /// </summary>
        private string getRemoteCdriveSpaceWMI(string ComputerName, int row, string username, string password, string domain)
        {
            string result = "";
            bool lowDiskSpace = false;
            // Credentials count only when user, password and domain are all filled in; otherwise
            // the scope is built without ConnectionOptions and the connection runs as the current
            // user. The options object is filled either way, but it is passed to the scope only in
            // the credentialed case.
            bool username_password_supplied = true;

            if (username == "" || password == "" || domain == "")
            {
                username_password_supplied = false;
            }

            try
            {
                ManagementScope scope;
                
                
                ConnectionOptions co = new ConnectionOptions();

                co.Username = username;
                co.Password = password;
                // WMI authority in the "ntlmdomain:" form, so the domain of the login is given
                // here, apart from the user name.
                co.Authority = "ntlmdomain:" + domain;

                if (!username_password_supplied)
                {
                    scope = new ManagementScope("\\\\" + ComputerName + "\\root\\cimv2");
                }
                else
                {
                    scope = new ManagementScope("\\\\" + ComputerName + "\\root\\cimv2", co);
                }

                // The progress text goes out before Connect, which can block for a long time on an
                // unreachable host. Its '#'-separated tail keeps the field layout the disk column
                // updater receives.
                dataGridView1.Invoke(new updateDataGridViewDiskSpaceColumnDelegate(updateDataGridViewDiskSpaceColumn), "Attempting to retrieve disk space info...#-1", row);
                scope.Connect();

                // Filters to the C: logical disk, so the loop below normally runs once; if it ran
                // more than once, the last instance would be the one returned.
                ObjectQuery query = new ObjectQuery("select * from Win32_LogicalDisk where DeviceID='C:'");

                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);

                ManagementObjectCollection queryCollection = searcher.Get();
                foreach (ManagementObject m in queryCollection)
                {
                    string deviceID = m["deviceID"].ToString();
                    string size = m["size"].ToString();
                    string FreeSpace = m["FreeSpace"].ToString();

                    // Size and FreeSpace are byte counts; each is parsed as Int64, held as a
                    // double, then divided by 1048576 (2^20) into whole MB, with Convert.ToInt32
                    // rounding. For example, 107374182400 bytes of size is 102400 MB.
                    double double_Size = Convert.ToInt64(size);
                    double double_FreeSpace = Convert.ToInt64(FreeSpace);

                    int total_M = Convert.ToInt32(double_Size / 1048576);
                    int free_M = Convert.ToInt32(double_FreeSpace / 1048576);
                    int used_M = total_M - free_M;

                    float float_used_M = (float)used_M;
                    float float_total_M = (float)total_M;
                    // The used share comes from the rounded MB values: 81920 used of 102400 total
                    // gives 0.8, shown below as 80.
                    float usedFraction = float_used_M / float_total_M;
                    float usedPercent = usedFraction * 100;

                    // globalCDriveSpaceWarningThreshold is compared with the free MB, so it is a
                    // figure in MB; less free space than that sets the flag carried in the record.
                    if (free_M < globalCDriveSpaceWarningThreshold)
                    {
                        lowDiskSpace = true;
                    }

                    // A '#'-separated record for the disk column updater holds the text, the
                    // percent, the low-space flag and three -1 fields. With 20480 MB free of
                    // 102400 MB and a threshold of 10000, it reads "used (81,920MB /
                    // 102,400MB)#80#False#-1#-1#-1". The "#,#" format runs under invariant
                    // culture, so the group separator is always a comma.
                    result = "used (" + used_M.ToString("#,#", System.Globalization.CultureInfo.InvariantCulture) + "MB / " + total_M.ToString("#,#", System.Globalization.CultureInfo.InvariantCulture) + "MB)#" + usedPercent.ToString("#", System.Globalization.CultureInfo.InvariantCulture) + "#" + lowDiskSpace.ToString() + "#-1#-1#-1";

                    dataGridView1.Invoke(new updateDataGridViewDiskSpaceColumnDelegate(updateDataGridViewDiskSpaceColumn), result, row); 
                }//foreach
                queryCollection.Dispose();
                searcher.Dispose();

                return result;
            }
            catch (Exception ex)
            {
                // Any failure, whether in Connect, the query or the parsing, replaces the column
                // text with the full exception text. The method then returns "", or the last
                // record built before the failure.
                dataGridView1.Invoke(new updateDataGridViewDiskSpaceColumnDelegate(updateDataGridViewDiskSpaceColumn), ex.ToString(), row); 
            }//catch
            return result;
        }


        private void getCDriveSpaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            getCdriveSpaceClick();
        }

        private void getCdriveSpaceClick()
        {
            genericClickDelegate d = new genericClickDelegate(getCdriveSpaceClickAction);
            d.BeginInvoke(null, null);
        }

        private void getCdriveSpaceClickAction()
        {
            // Same selection snapshot as the job queue action, but with no confirmation and no
            // interval: every visible selected row's query starts at once on its own pool thread.
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => dataGridView1.SelectedRows.Count > 0 && ((dataGridView1.Rows.Count - HiddenHosts) > 0))))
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
                            // These reads use Value.ToString(), so each of the four cells needs a
                            // value; the job queue action reads through Convert.ToString instead.
                            string hostname = dataGridView1[HostColumn, selectedCellsInt[j]].Value.ToString();
                            string username = dataGridView1[usernameColumn, selectedCellsInt[j]].Value.ToString();
                            string password = dataGridView1[passwordColumn, selectedCellsInt[j]].Value.ToString();
                            string domain = dataGridView1[domainColumn, selectedCellsInt[j]].Value.ToString();

                            getFreeCDriveSpaceDelegate b = new getFreeCDriveSpaceDelegate(getRemoteCdriveSpaceWMI);
                            b.BeginInvoke(hostname, selectedCellsInt[j], username, password, domain, null, null);
                        }
                    }));
                }
            }//if selectioncount>0
            else
            {
                messageBoxSelectionEmpty();
            }

        }//getCdriveSpaceClickAction

        private void getCDriveSpaceToolStripButton_Click(object sender, EventArgs e)
        {
            getCdriveSpaceClick();
        }



        private string getStoppedAutomaticServices(string ComputerName, int row, string username, string password, string domain)
        {
            string result = "";
            bool username_password_supplied = true;

            if (username == "" || password == "" || domain == "")
            {
                username_password_supplied = false;
            }

            try
            {
                ManagementScope scope;
                
                ConnectionOptions co = new ConnectionOptions();

                co.Username = username;
                co.Password = password;
                co.Authority = "ntlmdomain:" + domain;

                if (!username_password_supplied)
                {
                    scope = new ManagementScope("\\\\" + ComputerName + "\\root\\cimv2");
                }
                else
                {
                    scope = new ManagementScope("\\\\" + ComputerName + "\\root\\cimv2", co);
                }

                dataGridView1.Invoke(new updateDataGridViewServicesColumnDelegate(updateDataGridViewServicesColumn), "Attempting to retrieve services info...", row, "Black");
                // As in the disk query, a black progress line is shown before Connect blocks.
                scope.Connect();

                // WQL for automatic-start services whose State is Stopped, or whose Status is
                // Stopping or Starting.
                ObjectQuery query = new ObjectQuery("select * from Win32_Service where (StartMode='Auto' AND (State='Stopped' OR Status='Stopping' OR Status='Starting'))");

                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);

                ManagementObjectCollection queryCollection = searcher.Get();
                foreach (ManagementObject m in queryCollection)
                {
                    // Each match adds a "DisplayName (state)" line ending in '\n'; a service that
                    // passes both tests adds two lines.
                    if (m["State"].ToString() == "Stopped")
                    {
                        result = result + m["DisplayName"].ToString() + " (" + m["State"].ToString() + ")\n";
                    }//if stopped

                    if (m["Status"].ToString() == "Stopping" || m["Status"].ToString()=="Starting")
                    {
                        result = result + m["DisplayName"].ToString() + " (" + m["Status"].ToString() + ")\n";
                    }//if stopping or starting
                }//foreach
                queryCollection.Dispose();
                searcher.Dispose();

                // No matching service gives a black OK text; any match puts the whole list in the
                // column in red.
                if (result == "")
                {
                    dataGridView1.Invoke(new updateDataGridViewServicesColumnDelegate(updateDataGridViewServicesColumn), "OK: All automatic services are started", row, "Black");
                }
                else
                {
                    dataGridView1.Invoke(new updateDataGridViewServicesColumnDelegate(updateDataGridViewServicesColumn), result, row, "Red");
                }

                
                return result;
            }
            catch (Exception ex)
            {
                // An unreachable host's RPC error is shortened to that phrase, and any other
                // failure shows the full exception text. Both are shown in orange, and the method
                // then returns whatever result held.
                if(ex.Message.Contains("The RPC server is unavailable"))
                {
                    dataGridView1.Invoke(new updateDataGridViewServicesColumnDelegate(updateDataGridViewServicesColumn), "The RPC server is unavailable", row, "Orange");
                }
                else
                {
                    dataGridView1.Invoke(new updateDataGridViewServicesColumnDelegate(updateDataGridViewServicesColumn), ex.ToString(), row, "Orange");
                }//else
            }//catch
            return result;
        }//getStoppedAutomaticServices


        private void getAutomaticServicesInStoppedStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            getStoppedAutomaticServicesClick();
        }

        private void getStoppedAutomaticServicesClick()
        {
            genericClickDelegate d = new genericClickDelegate(getStoppedAutomaticServicesClickAction);
            d.BeginInvoke(null, null);
        }

        private void getStoppedAutomaticServicesClickAction()
        {
            // Mirrors the disk-space action: no confirmation, no interval, and one pool thread per
            // visible selected row.
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => dataGridView1.SelectedRows.Count > 0 && ((dataGridView1.Rows.Count-HiddenHosts) > 0))))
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

                            getStoppedAutomaticServicesDelegate b = new getStoppedAutomaticServicesDelegate(getStoppedAutomaticServices);
                            b.BeginInvoke(hostname, selectedCellsInt[j], username, password, domain, null, null);
                        }
                    }));
                }
            }//if selectioncount>0
            else
            {
                messageBoxSelectionEmpty();
            }
        }//getStoppedAutomaticServicesClickAction




        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            checkForUpdatesClick();
        }

        private void checkForUpdatesClick()
        {
            checkForUpdatesDelegate d = new checkForUpdatesDelegate(checkForUpdates);
            // false marks a check the user asked for, so its outcome is always shown, and so is
            // any failure; true would make it a quiet startup check.
            d.BeginInvoke(false, null, null);
        }

        /// <summary>
        /// This runs on a thread-pool thread via BeginInvoke. A network or parse failure is shown
        /// when the user asked for the check, and passed over on the startup check.
        /// </summary>
        private void checkForUpdates(bool isStartupCheck)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                byte[] BufferBytes = new byte[8192];

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://updates.example/files/version.txt");
                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                using (Stream stmResponse = resp.GetResponseStream())
                {
                    string tempString = null;
                    int count = 0;

                    // The response is read in 8192-byte chunks until Read returns 0, and each
                    // chunk is decoded as ASCII, so the version text has to be plain ASCII.
                    do
                    {
                        count = stmResponse.Read(BufferBytes, 0, BufferBytes.Length);

                        if (count != 0)
                        {
                            tempString = Encoding.ASCII.GetString(BufferBytes, 0, count);
                            sb.Append(tempString);
                        }
                    } while (count > 0);
                }

                string newVersionAsString = sb.ToString();
                string[] completeLastestBuild = newVersionAsString.Split(' ');

                // The third space-separated token of the downloaded text is taken as the newest
                // build; fewer than three tokens throws, and the catch below reports it.
                string newBuildVersion = completeLastestBuild[2];

                bool newBuildIsAvailable = false;

                // buildDateTime, this program's own build, and the downloaded version are both
                // split on '.' into numbers. The loop runs over the parts of the local build, so
                // the downloaded version needs at least as many parts; fewer parts, or a part that
                // is not a number within Int16 range, throws into the catch below.
                string[] completeOriginalBuild = buildDateTime.Split('.');
                int[] completeOriginalBuildAsInt = new int[completeOriginalBuild.Count()];

                string[] newBuild = newBuildVersion.Split('.');
                int[] newBuildAsInt = new int[newBuild.Count()];

                for (int i = 0; i < completeOriginalBuild.Count(); i++)
                {
                    completeOriginalBuildAsInt[i] = Convert.ToInt16(completeOriginalBuild[i]);
                    newBuildAsInt[i] = Convert.ToInt16(newBuild[i]);
                }


                // Parts are compared from left to right, and the first unequal pair decides. Local
                // 3.1.7 against 3.2.0: 3 equals 3, then 1 < 2, so a new build is available. Local
                // 3.2.0 against 3.1.9 stops at 2 > 1 with false. Equal versions leave false after
                // the last part.
                for (int i = 0; i < completeOriginalBuildAsInt.Count(); i++)
                {
                    if (completeOriginalBuildAsInt[i] > newBuildAsInt[i])
                    {
                        //not new
                        newBuildIsAvailable = false;
                        break;
                    }
                    else if (completeOriginalBuildAsInt[i] == newBuildAsInt[i])
                    {
                        newBuildIsAvailable = false;
                        //currently being handled in [i]. Do not conclude anything, move on to [i+1]
                    }
                    else
                    {
                        //new!!
                        newBuildIsAvailable = true;
                        break;
                    }//if
                }//for



                // A manual check always opens the result window, telling the user either way; a
                // startup check opens it only when a newer build exists. Invoking through the grid
                // puts the window on the UI thread.
                if (!isStartupCheck || newBuildIsAvailable)
                {
                    dataGridView1.Invoke(new launchNewBuildAvailableFormDelegate(launchNewBuildAvailableForm), newBuildIsAvailable, newBuildVersion);
                }
            }
            catch (Exception ex)
            {
                // A startup check stays quiet; a manual check tells the user it failed.
                if (!isStartupCheck)
                {
                    MessageBox.Show("Could not check for updates: " + ex.Message, "Check for updates", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }//checkForUpdates


        public void launchNewBuildAvailableForm(bool newBuildAvailable, string version)
        {
            // Only one result window exists at a time. A missing or disposed one is rebuilt, while
            // an open one is only focused and keeps the values it was created with.
            if (newBuildAvailableForm == null || newBuildAvailableForm.IsDisposed)
            {
                newBuildAvailableForm = new Form_NewBuildAvailable(newBuildAvailable, version);
                newBuildAvailableForm.StartPosition = FormStartPosition.Manual;

                newBuildAvailableForm.Owner = this;

                // Centres the window on its owner: an owner at (100, 50) sized 800 × 600 with a
                // 400 × 200 window gives (100 + 200, 50 + 200) = (300, 250).
                newBuildAvailableForm.Location = new Point(newBuildAvailableForm.Owner.Location.X + (newBuildAvailableForm.Owner.Width - newBuildAvailableForm.Width) / 2,
                                         newBuildAvailableForm.Owner.Location.Y + (newBuildAvailableForm.Owner.Height - newBuildAvailableForm.Height) / 2);


                newBuildAvailableForm.Show();
            }
            else
            {
                newBuildAvailableForm.Focus();
            }
        }//launchNewBuildAvailableForm


        /// <summary>
        /// Writes one command into the local process column of every visible selected row. It uses
        /// the grid directly, so it must be called on the UI thread. The column is unhidden first
        /// when autoUnHideColumnsBool is set, and the column-width, window-width and window-height
        /// sizing steps each follow their own flag.
        /// </summary>
        public void updateDataGridView_LocalProcessColumn(string command)
        {
            if (autoUnHideColumnsBool)
            {
                if (!dataGridView1.Columns[localProcessColumn].Visible)
                {
                    dataGridView1.Columns[localProcessColumn].Visible = true;
                    setAutoSizeColumnMode();
                }
            }

            if (dataGridView1.SelectedRows.Count > 0 && ((dataGridView1.Rows.Count - HiddenHosts) > 0))
            {
                foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                {
                    if (selectedRow.Visible)
                    {
                        dataGridView1[localProcessColumn, selectedRow.Index].Value = command;
                    }
                }//foreach
            }//if selectioncount>0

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
        }//updateDataGridView_LocalProcessColumn



        /// <summary>
        /// Same pattern for patch deployment: command, installer and parameters go into their three
        /// columns for each visible selected row. Only customPatchColumn is unhidden automatically,
        /// while the installer and parameters columns keep their visibility. The executing code
        /// reads customPatchColumn as the local folder to copy.
        /// </summary>
        public void updateDataGridView_CustomPatchColumns(string command, string installer, string parameters)
        {
            if (autoUnHideColumnsBool)
            {
                if (!dataGridView1.Columns[customPatchColumn].Visible)
                {
                    dataGridView1.Columns[customPatchColumn].Visible = true;
                    setAutoSizeColumnMode();
                }
            }

            if (dataGridView1.SelectedRows.Count > 0 && ((dataGridView1.Rows.Count - HiddenHosts) > 0))
            {
                foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                {
                    if (selectedRow.Visible)
                    {
                        dataGridView1[customPatchColumn, selectedRow.Index].Value = command;
                        dataGridView1[customPatchInstallerColumn, selectedRow.Index].Value = installer;
                        dataGridView1[customPatchParametersColumn, selectedRow.Index].Value = parameters;
                    }
                }//foreach
            }//if selectioncount>0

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
        }//updateDataGridView_CustomPatchColumns


        /// <summary>
        /// Both menu entries and the toolbar button further down open the same command window.
        /// </summary>
        private void setCustomPsExecCommandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setCustomPsExecCommandClick();
        }

        private void setCustomPsExecCommandToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            setCustomPsExecCommandClick();
        }

        /// <summary>
        /// PsExec counterpart of updateDataGridView_LocalProcessColumn: one command for every
        /// visible selected row, with the same unhide and sizing steps.
        /// </summary>
        public void updateDataGridView_CustomPsExecColumn(string command)
        {
            if (autoUnHideColumnsBool)
            {
                if (!dataGridView1.Columns[customPsExecColumn].Visible)
                {
                    dataGridView1.Columns[customPsExecColumn].Visible = true;
                    setAutoSizeColumnMode();
                }
            }

            if (dataGridView1.SelectedRows.Count > 0 && ((dataGridView1.Rows.Count - HiddenHosts) > 0))
            {
                foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                {
                    if (selectedRow.Visible)
                    {
                        dataGridView1[customPsExecColumn, selectedRow.Index].Value = command;
                    }
                }//foreach
            }//if selectioncount>0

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
        }//updateDataGridView_CustomPsExecColumn

        private void setCustomPsExecCommandClick()
        {
            if ((dataGridView1.SelectedRows.Count > 0) && (dataGridView1.Rows.Count - HiddenHosts > 0))
            {
                // One window at a time, centred on the main window, as the credentials window.
                // It opens with the command of the first selected row, for modifying.
                if (customPsExecForm == null || customPsExecForm.IsDisposed)
                {
                    customPsExecForm = new Form_CustomPsExec(this, Convert.ToString(dataGridView1[customPsExecColumn, dataGridView1.SelectedRows[0].Index].Value));
                    customPsExecForm.StartPosition = FormStartPosition.Manual;
                    customPsExecForm.Owner = this;
                    customPsExecForm.Location = new Point(customPsExecForm.Owner.Location.X + ((customPsExecForm.Owner.Width - customPsExecForm.Width) / 2), customPsExecForm.Owner.Location.Y + ((customPsExecForm.Owner.Height - customPsExecForm.Height) / 2));
                    customPsExecForm.Show();
                }
                else
                {
                    customPsExecForm.Focus();
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }//setCustomPsExecClick

        /// <summary>
        /// Works like setCustomPsExecCommandClick, for the local process column. SelectedRows[0] is
        /// the first entry of the selection collection, which need not be the topmost selected row.
        /// </summary>
        private void setLocalProcessClick()
        {
            if ((dataGridView1.SelectedRows.Count > 0) && (dataGridView1.Rows.Count - HiddenHosts > 0))
            {
                if (localProcessForm == null || localProcessForm.IsDisposed)
                {
                    localProcessForm = new Form_LocalProcess(this, Convert.ToString(dataGridView1[localProcessColumn, dataGridView1.SelectedRows[0].Index].Value));
                    localProcessForm.StartPosition = FormStartPosition.Manual;
                    localProcessForm.Owner = this;
                    localProcessForm.Location = new Point(localProcessForm.Owner.Location.X + ((localProcessForm.Owner.Width - localProcessForm.Width) / 2), localProcessForm.Owner.Location.Y + ((localProcessForm.Owner.Height - localProcessForm.Height) / 2));
                    localProcessForm.Show();
                }
                else
                {
                    localProcessForm.Focus();
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }//setLocalProcessClick

        /// <summary>
        /// The window receives three values from that one selected row: the folder column, the
        /// installer and the parameters. They are read with Convert.ToString, so empty cells give
        /// "".
        /// </summary>
        private void setCustomPatchDeploymentClick()
        {
            if ((dataGridView1.SelectedRows.Count > 0) && (dataGridView1.Rows.Count - HiddenHosts > 0))
            {
                if (customPatchDeploymentForm == null || customPatchDeploymentForm.IsDisposed)
                {
                    int first = dataGridView1.SelectedRows[0].Index;
                    customPatchDeploymentForm = new Form_CustomPatchDeployment(this, Convert.ToString(dataGridView1[customPatchColumn, first].Value), Convert.ToString(dataGridView1[customPatchInstallerColumn, first].Value), Convert.ToString(dataGridView1[customPatchParametersColumn, first].Value));
                    customPatchDeploymentForm.StartPosition = FormStartPosition.Manual;
                    customPatchDeploymentForm.Owner = this;
                    customPatchDeploymentForm.Location = new Point(customPatchDeploymentForm.Owner.Location.X + ((customPatchDeploymentForm.Owner.Width - customPatchDeploymentForm.Width) / 2), customPatchDeploymentForm.Owner.Location.Y + ((customPatchDeploymentForm.Owner.Height - customPatchDeploymentForm.Height) / 2));
                    customPatchDeploymentForm.Show();
                }
                else
                {
                    customPatchDeploymentForm.Focus();
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }//setCustomPatchDeploymentClick

        private void executeCustomPsExecCommandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            executeCustomPsExecCommandClick();
        }

        private void executeCustomPsExecCommandToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            executeCustomPsExecCommandClick();
        }

        private void executeCustomPsExecCommandClick()
        {
            genericClickDelegate d = new genericClickDelegate(executeCustomPsExecCommandClickAction);
            d.BeginInvoke(null, null);
        }

        /// <summary>
        /// A confirmed, interval-spaced launch of each visible selected row's custom command, built
        /// like the job queue action. The try covers only reading the cells and starting the
        /// worker; errors during the run are reported by executeCustomPsExecCommand itself.
        /// </summary>
        private void executeCustomPsExecCommandClickAction()
        {
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => dataGridView1.SelectedRows.Count > 0 && ((dataGridView1.Rows.Count - HiddenHosts) > 0))))
            {
                DialogResult dialogResult = MessageBox.Show("Are you sure you want to execute the custom PsExec command specified for the selected host(s)?", "Confirm Custom PsExec Command Execution", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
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
                                try
                                {
                                    string hostname = dataGridView1[HostColumn, selectedCellsInt[j]].Value.ToString();
                                    string username = dataGridView1[usernameColumn, selectedCellsInt[j]].Value.ToString();
                                    string password = dataGridView1[passwordColumn, selectedCellsInt[j]].Value.ToString();
                                    string domain = dataGridView1[domainColumn, selectedCellsInt[j]].Value.ToString();
                                    string command = dataGridView1[customPsExecColumn, selectedCellsInt[j]].Value.ToString();


                                    executeCustomPsExecCommandDelegate b = new executeCustomPsExecCommandDelegate(executeCustomPsExecCommand);
                                    b.BeginInvoke(hostname, command, username, password, domain, selectedCellsInt[j], null, null);

                                }
                                catch (Exception ex)
                                {
                                    DateTime now = DateTime.Now;
                                    // This runs on the UI thread inside the outer Invoke, where a
                                    // nested Invoke runs at once. An error while reading the row's
                                    // cells, such as an empty cell, goes to that row's messages in
                                    // black, and the loop moves on to the next row.
                                    dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), "Custom PsExec Error: " + ex.Message, selectedCellsInt[j], "Black", now);
                                }
                            }
                        }));
                        Thread.Sleep((rowActionIntervalSecondsGlobal * 1000));
                    }//for
                }//if dialogResult
            }//if selectioncount>0
            else
            {
                messageBoxSelectionEmpty();
            }
        }//executeCustomPsExecCommandClickAction

        private void executeLocalProcessClick()
        {
            genericClickDelegate d = new genericClickDelegate(executeLocalProcessClickAction);
            d.BeginInvoke(null, null);
        }

        /// <summary>
        /// Same flow as the custom command action, using the local process column. The command runs
        /// on this machine once for each visible selected row, with that row's host passed along.
        /// </summary>
        private void executeLocalProcessClickAction()
        {
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => dataGridView1.SelectedRows.Count > 0 && ((dataGridView1.Rows.Count - HiddenHosts) > 0))))
            {
                DialogResult dialogResult = MessageBox.Show("Are you sure you want to execute the command specified for the selected host(s)?", "Confirm Local Process Execution", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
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
                                try
                                {
                                    string hostname = dataGridView1[HostColumn, selectedCellsInt[j]].Value.ToString();
                                    string username = dataGridView1[usernameColumn, selectedCellsInt[j]].Value.ToString();
                                    string password = dataGridView1[passwordColumn, selectedCellsInt[j]].Value.ToString();
                                    string domain = dataGridView1[domainColumn, selectedCellsInt[j]].Value.ToString();
                                    string command = dataGridView1[localProcessColumn, selectedCellsInt[j]].Value.ToString();


                                    executeLocalProcessDelegate b = new executeLocalProcessDelegate(executeLocalProcess);
                                    b.BeginInvoke(hostname, command, username, password, domain, selectedCellsInt[j], null, null);

                                }
                                catch (Exception ex)
                                {
                                    DateTime now = DateTime.Now;
                                    dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), "Error: " + ex.Message, selectedCellsInt[j], "Black", now);
                                }
                            }
                        }));
                        Thread.Sleep((rowActionIntervalSecondsGlobal * 1000));
                    }//for
                }//if dialogResult
            }//if selectioncount>0
            else
            {
                messageBoxSelectionEmpty();
            }
        }//executeLocalProcessClickAction

        private void executePatchInstallationClick()
        {
            genericClickDelegate d = new genericClickDelegate(executePatchInstallationClickAction);
            d.BeginInvoke(null, null);
        }

        private void executePatchInstallationClickAction()
        {
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => dataGridView1.SelectedRows.Count > 0 && ((dataGridView1.Rows.Count - HiddenHosts) > 0))))
            {
                DialogResult dialogResult = MessageBox.Show("Are you sure you want to execute the patch deployment specified for the selected host(s)?", "Confirm Patch Deployment", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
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
                                try
                                {
                                    string hostname = dataGridView1[HostColumn, selectedCellsInt[j]].Value.ToString();
                                    string username = dataGridView1[usernameColumn, selectedCellsInt[j]].Value.ToString();
                                    string password = dataGridView1[passwordColumn, selectedCellsInt[j]].Value.ToString();
                                    string domain = dataGridView1[domainColumn, selectedCellsInt[j]].Value.ToString();
                                    // The folder comes from customPatchColumn;
                                    // executePatchInstallation takes the installer before the
                                    // folder and reads the parameters column itself.
                                    string folder = dataGridView1[customPatchColumn, selectedCellsInt[j]].Value.ToString();
                                    string installer = dataGridView1[customPatchInstallerColumn, selectedCellsInt[j]].Value.ToString();

                                    executePatchInstallationDelegate b = new executePatchInstallationDelegate(executePatchInstallation);
                                    b.BeginInvoke(hostname, installer, folder, username, password, domain, selectedCellsInt[j], null, null);
                                }
                                catch (Exception ex)
                                {
                                    DateTime now = DateTime.Now;
                                    dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), "Patch Deployment Error: " + ex.Message, selectedCellsInt[j], "Black", now);
                                }
                            }
                        }));
                        Thread.Sleep((rowActionIntervalSecondsGlobal * 1000));
                    }//for
                }//if dialogResult
            }//if selectioncount>0
            else
            {
                messageBoxSelectionEmpty();
            }
        }//executePatchInstallationClickAction

        /// <summary>
        /// Opens a remote desktop session (mstsc.exe, beside this program) to each visible selected
        /// host.
        /// </summary>
        private void remoteDesktopConnectionClick()
        {
            // Runs on the UI thread. Each visible selected host gets its own client process,
            // started with "/v:" and the host name. A failing start is logged in orange on that
            // row, and the remaining hosts still get their sessions.
            if (dataGridView1.SelectedRows.Count > 0 && ((dataGridView1.Rows.Count - HiddenHosts) > 0))
            {
                foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                {
                    if (selectedRow.Visible)
                    {
                        try
                        {
                            Process.Start(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "mstsc.exe"), "/v:" + dataGridView1[HostColumn, selectedRow.Index].Value.ToString());
                        }
                        catch (Exception ex)
                        {
                            updateDataGridView_AllMessages("Remote Desktop Error: " + ex.Message, selectedRow.Index, "Orange", DateTime.Now);
                        }
                    }
                }//foreach
            }//if selectioncount>0
            else
            {
                messageBoxSelectionEmpty();
            }
        }//remoteDesktopConnectionClick


        /// <summary>
        /// Runs the command on this machine (the first word, or the part in quotes, is the program,
        /// the rest its arguments) and writes its exit code and output into the row's messages.
        /// </summary>
        private void executeLocalProcess(string computer, string command, string username, string password, string domain, int row)
        {
            try
            {
                string fileName = command.Trim();
                string arguments = "";
                // The program ends at the first space, or at the closing quote when the text
                // starts with one. For "ping -n 1 host" that gives program "ping" and arguments
                // "-n 1 host". For "\"My Tool.exe\" /q" the closing quote is at index 12, so the
                // program is "My Tool.exe" and the arguments are "/q". Text with neither a space
                // nor a quote is the whole program, with no arguments.
                int end = fileName.StartsWith("\"") ? fileName.IndexOf('"', 1) : fileName.IndexOf(' ');
                if (end > 0)
                {
                    arguments = fileName.Substring(end + 1).Trim();
                    fileName = fileName.Substring(0, end).Trim('"');
                }

                string output, errors;
                // runProcess blocks this worker until the program exits; passing null means only
                // the collected text is used.
                int exitCode = runProcess(fileName, arguments, out output, out errors, null);

                // Exit code 0 is logged in black and any other code in red. An exception, such as
                // a program that cannot be started, ends up as the orange line in the catch.
                dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), "Local Command: " + processResultText(exitCode, output, errors), row, exitCode == 0 ? "Black" : "Red", DateTime.Now);
            }
            catch (Exception ex)
            {
                dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), "Local Command Error: " + ex.Message, row, "Orange", DateTime.Now);
            }
        }

        /// <summary>
        /// Runs "psexec \\computer [-u domain\user -p password] command" (the command may start
        /// with PsExec's own options, as "-s wuauclt.exe /reportnow") and writes the exit code and
        /// the output into the row's messages.
        /// </summary>
        private void executeCustomPsExecCommand(string computer, string command, string username, string password, string domain, int row)
        {
            try
            {
                string output, status;
                // status is PsExec's last stderr message, which processResultText adds only when
                // the exit code is not 0.
                int exitCode = runPsExec(computer, username, password, domain, command, out output, out status, null);

                dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), "Custom PsExec Command: " + processResultText(exitCode, output, status), row, exitCode == 0 ? "Black" : "Red", DateTime.Now);
            }
            catch (Exception ex)
            {
                dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), "Custom PsExec Error: " + ex.Message, row, "Orange", DateTime.Now);
            }
        }

        /// <summary>
        /// Copies the files of the local folder into the target's working directory
        /// (\\computer\C$\...), then runs the installer there through PsExec with the row's
        /// patch parameters. Progress, exit code and output go into the row's messages.
        /// </summary>
        private void executePatchInstallation(string ComputerName, string installer, string folder, string username, string password, string domain, int row)
        {
            try
            {
                // The parameters are read from the grid at run time, not passed in, so a job queue
                // step uses the row's current parameters.
                string parameters = Convert.ToString(dataGridView1[customPatchParametersColumn, row].Value);
                string remoteFolder = @"\\" + ComputerName + @"\" + remoteDirectoryDollarSignNotation;

                dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), "Patch Deployment: Copying " + folder + " to " + remoteFolder, row, "Black", DateTime.Now);
                // Relative paths come from cutting the folder's length off each full path,
                // ignoring any trailing separator. "D:\Patches\KB1\" has length 14 once trimmed,
                // so "D:\Patches\KB1\sub\a.msu" maps to remoteFolder + "\sub\a.msu".
                int folderLength = folder.TrimEnd('\\', '/').Length;
                // Subfolders are created before any file is copied, so each copy has its target
                // directory; CreateDirectory does nothing for a folder that already exists.
                foreach (string subfolder in Directory.GetDirectories(folder, "*", SearchOption.AllDirectories))
                {
                    Directory.CreateDirectory(remoteFolder + subfolder.Substring(folderLength));
                }
                // The target root is created as well, which covers a source folder that has no
                // subfolders.
                Directory.CreateDirectory(remoteFolder);
                foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                {
                    // Files already at the target are overwritten.
                    File.Copy(file, remoteFolder + file.Substring(folderLength), true);
                }

                dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), "Patch Deployment: Executing " + installer + " " + parameters, row, "Black", DateTime.Now);
                string output, status;
                // PsExec gets "-w" with the working directory from
                // remoteDirectoryColonNotationWithQuotes. Then come remoteDirectoryColonNotation
                // and the installer name, joined by a backslash inside quotes, and last the
                // parameters as typed.
                int exitCode = runPsExec(ComputerName, username, password, domain, "-w " + remoteDirectoryColonNotationWithQuotes + " \"" + remoteDirectoryColonNotation + @"\" + installer + "\" " + parameters, out output, out status, null);

                dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), "Patch Deployment: " + processResultText(exitCode, output, status), row, exitCode == 0 ? "Black" : "Red", DateTime.Now);
            }
            catch (Exception ex)
            {
                dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), "Patch Deployment Error: " + ex.Message, row, "Orange", DateTime.Now);
            }
        }

        /// <summary>
        /// Ends the update agent (BatchPatchWUA.exe or BatchPatchWUAv.exe, as the WSUS actions
        /// start it) on the target with taskkill through PsExec; the result goes into the WSUS
        /// column.
        /// </summary>
        private void taskKillBatchPatchWUA(string computer, string username, string password, string domain, int row)
        {
            try
            {
                string output, status;
                // The '*' in the image name pattern lets one taskkill cover both agent executable
                // names; /F ends the processes forcibly.
                int exitCode = runPsExec(computer, username, password, domain, "taskkill /F /IM BatchPatchWUA*", out output, out status, null);

                // The WSUS log updater is called through updateRebootExceptionsColumnDelegate,
                // whose text, row and colour shape it shares.
                dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(updateDataGridView_WSUSLog), "Kill remote update agent process: " + processResultText(exitCode, output, status), row, exitCode == 0 ? "Black" : "Red");
            }
            catch (Exception ex)
            {
                dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(updateDataGridView_WSUSLog), "Kill remote update agent process failed: " + ex.Message, row, "Orange");
            }
        }

        /// <summary>
        /// Runs psexec.exe, which lies beside this program, on the target:
        /// "\\computer [-u "domain\user" -p "password"] command". The row's credentials are
        /// passed only when all three are given; otherwise PsExec runs as the current user. Returns
        /// PsExec's exit code: the command's, or PsExec's own error code when it could not run it.
        /// output holds the command's output, status PsExec's last word (its stderr: "... exited on
        /// computer with error code N." or why it could not start the command); each output line
        /// also goes to outputLineReceived as it arrives, when one is given.
        /// </summary>
        private int runPsExec(string computer, string username, string password, string domain, string command, out string output, out string status, Action<string> outputLineReceived)
        {
            string arguments = @"\\" + computer;
            if (username != "" && password != "" && domain != "")
            {
                arguments = arguments + " -u \"" + domain + @"\" + username + "\" -p \"" + password + "\"";
            }

            string errors;
            // psexec.exe is looked up in the running assembly's folder, not on the PATH.
            int exitCode = runProcess(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "psexec.exe"), arguments + " " + command, out output, out errors, outputLineReceived);

            // PsExec ends with one line, or with "reason:" and one line, after its banner.
            string[] lines = errors.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            status = lines.Length == 0 ? "" : lines[lines.Length - 1];
            // Empty lines were dropped, so the last line is the final message. For stderr ending
            // in "Reason A:" then "Detail B", the status is "Reason A: Detail B"; a single last
            // line stands alone, and no stderr gives "".
            if (lines.Length > 1 && lines[lines.Length - 2].EndsWith(":"))
            {
                status = lines[lines.Length - 2] + " " + status;
            }
            return exitCode;
        }

        /// <summary>
        /// Starts the program with no window, waits for it and returns its exit code, with what it
        /// wrote to stdout in output and to stderr in errors (lines joined with '\n'). Each stdout
        /// line also goes to outputLineReceived as it arrives, when one is given.
        /// </summary>
        private int runProcess(string fileName, string arguments, out string output, out string errors, Action<string> outputLineReceived)
        {
            StringBuilder outputText = new StringBuilder();
            StringBuilder errorText = new StringBuilder();

            ProcessStartInfo startInfo = new ProcessStartInfo(fileName, arguments);
            // Redirecting the streams requires UseShellExecute to be false, and CreateNoWindow
            // keeps console programs from opening a window.
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;

            using (Process process = new Process())
            {
                process.StartInfo = startInfo;
                // The handlers run on pool threads as lines arrive, so each buffer is locked while
                // it is appended to. A null Data marks the end of the stream and is ignored. Lines
                // are stored without a trailing '\r' and joined with '\n', while the callback gets
                // each line as received.
                process.OutputDataReceived += (sender, e) =>
                {
                    if (e.Data != null)
                    {
                        lock (outputText) outputText.Append(e.Data.TrimEnd('\r')).Append('\n');
                        if (outputLineReceived != null) outputLineReceived(e.Data);
                    }
                };
                process.ErrorDataReceived += (sender, e) =>
                {
                    if (e.Data != null)
                    {
                        lock (errorText) errorText.Append(e.Data.TrimEnd('\r')).Append('\n');
                    }
                };
                // Both streams are read asynchronously from the start, so a program that fills one
                // pipe while the other is unread does not stall waiting for a reader.
                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                // Without a timeout this also waits until both streams have been read to the end.
                process.WaitForExit();

                // Surrounding whitespace is cut, including the final '\n'; a program that writes
                // nothing gives "".
                output = outputText.ToString().Trim();
                errors = errorText.ToString().Trim();
                // ExitCode is read before the using block disposes the process.
                return process.ExitCode;
            }
        }

        /// <summary>
        /// "Exit Code: 1. &lt;status&gt;. Output: &lt;line&gt; | &lt;line&gt;": the status only for a failure.
        /// </summary>
        private string processResultText(int exitCode, string output, string status)
        {
            string text = "Exit Code: " + exitCode;
            // The status is added only for a failure that has status text. For example, exit 1
            // with status "a.\nb." and output "x\ny" gives "Exit Code: 1. a. | b. Output: x | y",
            // because the status's final period is dropped before ". Output" adds one.
            if (exitCode != 0 && status != "")
            {
                text = text + ". " + status.Replace("\n", " | ").TrimEnd('.');
            }
            if (output != "")
            {
                // One line, as each entry of the all-messages log is one line.
                text = text + ". Output: " + output.Replace("\n", " | ");
            }
            return text;
        }

        private void setCustomPsExecCommandToolStripButton_Click(object sender, EventArgs e)
        {
            setCustomPsExecCommandClick();
        }

        private void executeCustomPsExecCommandToolStripButton_Click(object sender, EventArgs e)
        {
            executeCustomPsExecCommandClick();
        }

        /// <summary>
        /// These five entries pass "BatchPatchWUA.exe" to the WSUS click actions; the second set
        /// further down passes "BatchPatchWUAv.exe" to the same actions.
        /// </summary>
        private void downloadAvailableUpdatesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            wSUSDownloadUpdatesClick("BatchPatchWUA.exe");
        }



        private void installDownloadedUpdatesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            wSUSInstallUpdatesClick("BatchPatchWUA.exe");
        }

        private void downloadAndInstallUpdatesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            wSUSSearchDownloadInstallUpdatesClick("BatchPatchWUA.exe");
        }

        private void installDownloadedUpdatesRebootIfRequiredToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            wSUSInstallUpdatesRebootIfRequiredClick("BatchPatchWUA.exe");
        }

        private void downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            wSUSSearchDownloadInstallUpdatesRebootIfRequiredClick("BatchPatchWUA.exe");
        }

        private void viewBatchPatchlogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wSUSViewBatchPatchLogClick();
        }

        private void viewWindowsUpdateslogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wSUSViewWindowsLogClick();
        }

        private void rebootnormalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rebootWMIClick();
        }

        private void rebootforceIfRequiredToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            rebootWMIForceIfRequiredClick();
        }

        private void rebootforceAlwaysToolStripMenuItem_Click(object sender, EventArgs e)
        {
             rebootWMIForceClick();
        }

        /// <summary>
        /// Same five actions as the first set, run with the other agent executable name.
        /// </summary>
        private void downloadAvailableUpdatesToolStripMenuItem2_Click(object sender, EventArgs e)
        {
             wSUSDownloadUpdatesClick("BatchPatchWUAv.exe");
        }

        private void installDownloadedUpdatesToolStripMenuItem2_Click(object sender, EventArgs e)
        {
             wSUSInstallUpdatesClick("BatchPatchWUAv.exe");
        }

        private void downloadAndInstallUpdatesToolStripMenuItem2_Click(object sender, EventArgs e)
        {
             wSUSSearchDownloadInstallUpdatesClick("BatchPatchWUAv.exe");
        }

        private void installDownloadedUpdatesRebootIfRequiredToolStripMenuItem2_Click(object sender, EventArgs e)
        {
             wSUSInstallUpdatesRebootIfRequiredClick("BatchPatchWUAv.exe");
        }

        private void downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem2_Click(object sender, EventArgs e)
        {
             wSUSSearchDownloadInstallUpdatesRebootIfRequiredClick("BatchPatchWUAv.exe");
        }

        private void shutdownnormalToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
             shutdownWMIClick();
        }
    }
}
