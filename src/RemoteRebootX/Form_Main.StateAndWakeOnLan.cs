/*
 * Saves and loads the host grid as an XML state file, sends Wake-on-LAN magic packets to selected
 * hosts, and handles the grid's keyboard shortcuts, child windows, and task and credential
 * columns. On save, the visible rows go into a DataTable named "Grid" with encrypted passwords and
 * the ping box cleared. On load, that table is read back and appended within the evaluation and
 * license caps, and then only the new rows' passwords are decrypted. Wake-on-LAN and the scheduler
 * loop run on pool threads and reach the grid only through Invoke. The scheduler loop keeps
 * running only while the shared counter schedulerLauncherInt still holds the value it had at
 * start, so each toggle increments it.
 */
using Microsoft.Win32;
using System;
using App;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace RemoteRebootX
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Asks for a target file and hands it to exportQuickBootToXML; cancelling the dialog
        /// writes nothing.
        /// </summary>
        private void saveStateClick()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "Save state";
            // %username% is expanded by Environment.ExpandEnvironmentVariables before the dialog
            // opens.
            saveFileDialog1.InitialDirectory = Environment.ExpandEnvironmentVariables("c:\\documents and settings\\%username%\\desktop");
            saveFileDialog1.Filter = "RemoteRebootX State file(*.rrx)|*.rrx";
            saveFileDialog1.FilterIndex = 2;
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                exportQuickBootToXML(saveFileDialog1.FileName);
        }

        /// <summary>
        /// Asks for a state file and appends its hosts to the grid through importQuickBootXMLFile;
        /// rows already in the grid are kept.
        /// </summary>
        private void loadStateClick()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Load state";
            openFileDialog1.InitialDirectory = Environment.ExpandEnvironmentVariables("c:\\documents and settings\\%username%\\desktop");
            openFileDialog1.Filter = "RemoteRebootX State file (*.rrx)|*.rrx";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                importQuickBootXMLFile(openFileDialog1.FileName);
        }

        /// <summary>
        /// Any exception, such as a file without a "Grid" table or with more columns than the grid,
        /// is shown in an error box. Rows added before the failure stay in the grid.
        /// </summary>
        public void importQuickBootXMLFile(String filename)//configuration to a gridview
        {
            try
            {
                DataSet DS = new DataSet("RemoteRebootX");
                DS.ReadXml(filename);

                // The table name must match the "Grid" name that exportQuickBootToXML gives its
                // DataTable.
                DataTable DT = DS.Tables["Grid"];

                // New rows are appended after the existing ones. With 3 rows present and 4 in the
                // file, i runs from 3 to 6 and reads file rows 0 to 3.
                int gridViewRowCount = dataGridView1.Rows.Count;

                for (int i = gridViewRowCount; i < DT.Rows.Count + gridViewRowCount; i++)
                {
                    //check rowcount in eval mode
                    if (!isEval || dataGridView1.Rows.Count - HiddenHosts <= numberOfHostsAllowedInEvalMode - 1)
                    {
                        // In evaluation mode the check above is the cap, as when hosts are added.
                        // A license type of 0 means no host cap. Any other value caps the visible
                        // hosts at that number, and hidden rows are not counted.
                        if (isEval || RemoteRebootXLicenseType == 0 || (dataGridView1.Rows.Count - HiddenHosts) <= (RemoteRebootXLicenseType - 1))
                        {
                            // Cells are copied by position, so the file's column order must match
                            // the grid's column order.
                            dataGridView1.Rows.Add();
                            for (int j = 0; j < DT.Columns.Count; j++)
                            {
                                dataGridView1[j, i].Value = DT.Rows[i - gridViewRowCount][j].ToString();
                            }
                        }
                    }
                }
                // The title is refreshed after the rows are added.
                updateTitleBarText(customTitleBarText);

                // Only rows from gridViewRowCount on are decrypted, because the older rows already
                // hold plain text.
                loopThroughAllFieldsThenMakeUsedColumnsVisibleAndDecryptPasswordColumn(gridViewRowCount);

                if (dataGridView1.SelectedRows.Count > 0 || dataGridView1.Rows.Count - HiddenHosts > 0)//if selection is not empty go ahead
                {
                    System.Drawing.Font font1 = new System.Drawing.Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Italic);

                    // Every non-blank ping reply cell is set to gray italic, in the older rows as
                    // well as the new ones.
                    foreach (DataGridViewRow r in dataGridView1.Rows)
                    {
                        if (dataGridView1[PingReplyColumn, r.Index].Value != null && dataGridView1[PingReplyColumn, r.Index].Value != "" && dataGridView1[PingReplyColumn, r.Index].Value != " ")
                        {
                            dataGridView1[PingReplyColumn, r.Index].Style.ForeColor = Color.Gray;
                            dataGridView1[PingReplyColumn, r.Index].Style.Font = font1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shown with Ctrl+0; the number of busy pool threads is the maximum minus the available
        /// count.
        /// </summary>
        private void threadStatus()
        {
            int maxWorkerThreads = 0;
            int maxCompletionPortThreads = 0;
            System.Threading.ThreadPool.GetMaxThreads(out maxWorkerThreads, out maxCompletionPortThreads);
            int availableWorkerThreads = 0;
            int availableCompletionPortThreads = 0;
            System.Threading.ThreadPool.GetAvailableThreads(out availableWorkerThreads, out availableCompletionPortThreads);

            MessageBox.Show("Max worker threads: " + maxWorkerThreads + "\nMaxcompletion port threads: " + maxCompletionPortThreads +
                        "\nAvailable worker threads: " + availableWorkerThreads + "\nAvailable completion port threads: " + availableCompletionPortThreads);
        }

        /// <summary>
        /// Runs only over visible rows. It decrypts the password cell in place in the rows from
        /// firstImportedRow on, and shows each column that has a value in at least one visible
        /// row. An exception in a row leaves the rest of that row undone, but the next rows are
        /// still processed.
        /// </summary>
        private void loopThroughAllFieldsThenMakeUsedColumnsVisibleAndDecryptPasswordColumn(int firstImportedRow)
        {
            // Hidden rows count toward Rows.Count, so HiddenHosts is subtracted to test for any
            // visible row.
            if (dataGridView1.Rows.Count - HiddenHosts > 0)//if selection is not empty go ahead
            {
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if (row.Visible)
                    {
                        try
                        {
                            foreach (DataGridViewColumn column in dataGridView1.Columns)
                            {
                                if (column.Index == passwordColumn && row.Index >= firstImportedRow && dataGridView1[column.Index, row.Index].Value != null &&
                                    dataGridView1[column.Index, row.Index].Value != "")
                                {
                                    // Decrypt is applied to whatever the cell holds, so only the
                                    // rows this load added are decrypted. The rows already in the
                                    // grid hold plain text.
                                    dataGridView1[column.Index, row.Index].Value = Decrypt(dataGridView1[column.Index, row.Index].Value.ToString());
                                }
                                // The checkbox, domain, password and broadcast columns are never
                                // shown by this pass. A used username column shows the logon
                                // account column instead of itself.
                                if (column.Index != PingCheckBoxColumn && column.Index != RebootCheckBoxColumn && column.Index != domainColumn && column.Index != passwordColumn && column.Index != wakeOnLanBroadcastAndPortColumn)
                                {
                                    if (column.Index == usernameColumn)//if username column do this too
                                    {
                                        if (dataGridView1[column.Index, row.Index].Value != null &&
                                            dataGridView1[column.Index, row.Index].Value != "")
                                        {
                                            dataGridView1.Columns[logonAccountColumn].Visible = true;
                                        }
                                    }
                                    else//general catch all
                                    {
                                        if (dataGridView1[column.Index, row.Index].Value != null &&
                                            dataGridView1[column.Index, row.Index].Value != "")
                                        {
                                            column.Visible = true;
                                        }
                                    }
                                }
                            }
                            // Column sizing is redone once for each visible row, inside that row's
                            // try block.
                            setAutoSizeColumnMode();
                        }
                        catch (Exception)
                        { }//don't do anything
                    }
                }
            }
        }

        /// <summary>
        /// Writes one XML file that holds a "Grid" table of visible rows only, with one string
        /// column per grid column, named after the grid column. An existing file is overwritten.
        /// </summary>
        private void exportQuickBootToXML(String filename)//write grid values to an XML file
        {
            DataTable DT = new DataTable("Grid");
            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {
                DT.Columns.Add(new DataColumn(col.Name, typeof(string)));
            }

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Visible)
                {
                    var dtrow = DT.NewRow();
                    for (int i = 0; i < dataGridView1.Columns.Count; i++)
                    {
                        // Null cells become empty strings, so every saved field is present in the
                        // XML.
                        if (row.Cells[i].Value == null)
                        {
                            dtrow[i] = "";
                        }
                        else
                        {
                            dtrow[i] = row.Cells[i].Value;
                        }
                    }
                    // The ping box is stored as "False" even when it is ticked, so a loaded state
                    // starts with pinging off.
                    if (Convert.ToString(row.Cells["columnPingCheckBox"].Value) == "True")
                    {
                        dtrow["columnPingCheckBox"] = "False";
                    }
                    // Only the saved copy is encrypted; the grid keeps the plain password.
                    if (Convert.ToString(row.Cells["columnPassword"].Value) != "" && row.Cells["columnPassword"].Value != null)
                    {
                        dtrow["columnPassword"] = Encrypt(row.Cells["columnPassword"].Value.ToString());
                    }
                    DT.Rows.Add(dtrow);
                }
            }
            DataSet DS = new DataSet("RemoteRebootX");
            DS.Tables.Add(DT);
            DS.WriteXml(filename);
        }

        /// <summary>
        /// Copies the check state of the first auto-stop menu item into autoPingStop; any state
        /// other than Checked gives false.
        /// </summary>
        public void autoStopPingingClick()
        {
            if (autostopPingingAfterRebootToolStripMenuItem.CheckState == CheckState.Checked)
            {
                autoPingStop = true;
                return;
            }
            autoPingStop = false;
        }

        /// <summary>
        /// Both menu items toggle the same flag; toggleAutoStopPing keeps their checkmarks in step.
        /// </summary>
        private void autostopPingingAfterRebootToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleAutoStopPing();
        }

        private void autostopPingingAfterRebootToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            toggleAutoStopPing();
        }

        public void enableAutoStopPing()
        {
            autoPingStop = true;
            autostopPingingAfterRebootToolStripMenuItem.Checked = true;
            autostopPingingAfterRebootToolStripMenuItem1.Checked = true;
        }

        public void disableAutoStopPing()
        {
            autoPingStop = false;
            autostopPingingAfterRebootToolStripMenuItem.Checked = false;
            autostopPingingAfterRebootToolStripMenuItem1.Checked = false;
        }

        /// <summary>
        /// Reads the flag rather than a menu item, so both items flip together whichever one was
        /// clicked.
        /// </summary>
        public void toggleAutoStopPing()
        {
            if (!autoPingStop)
            {
                enableAutoStopPing();
                return;
            }
            disableAutoStopPing();
        }

        /// <summary>
        /// Sends a Wake-on-LAN magic packet over UDP. Status goes back to the grid through Invoke,
        /// as this runs on a pool thread from the menu.
        /// </summary>
        private void wakeOnLan(string macAddr, string broadcastAndPort, int row)
        {
            // The time is taken before sending, so the status time marks when the attempt began.
            DateTime setWakeStatusDateTime = DateTime.Now;

            String statusMessage;                        // String to return with status of activity
            String broadcastIpString = "255.255.255.255"; // Override default to global broadcast network
            int broadcastPortInt = 7;                     // Override default broadcast port number

            //remove colons from mac address
            macAddr = macAddr.Replace(":", "");
            String[] broadcastSplitArray = new String[1];

            // Attempt to parse broadcast IP and port number
            try  //broadcasting to a single ip and port, you don't have to do this
            {
                broadcastSplitArray = broadcastAndPort.Split(new char[] { ':' });
                broadcastIpString = broadcastSplitArray[0];
                broadcastPortInt = Convert.ToInt32(broadcastSplitArray[1]);
            }
            catch (Exception)
            {
                broadcastIpString = "255.255.255.255";
                broadcastPortInt = 7;
            }

            // Check MAC address
            // BitConverter is used to convert a byte[] array to long then to byte[]
            // because Array.Reverse can only be called on Arrays not single bytes
            try
            {
                // Input that is not hex, such as a host name used in place of a MAC, or longer
                // than 16 hex digits, throws here and becomes the row's status message.
                long macLong = long.Parse(macAddr, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);//a mac address is in hexadeximal
                // On a little-endian machine 0x001A2B3C4D5E becomes 5E 4D 3C 2B 1A 00 00 00.
                // Reversed, that is 00 00 00 1A 2B 3C 4D 5E.
                byte[] macBytes = BitConverter.GetBytes(macLong);

                // Order bytes from little endian to big endian
                Array.Reverse(macBytes);

                //Take the six bytes of the MAC address
                byte[] macToSendAsBytes = new byte[6];

                for (int iter = 0; iter <= 5; iter++)
                {
                    // Skipping the two high zero bytes leaves the six MAC bytes, here 00 1A 2B 3C
                    // 4D 5E.
                    macToSendAsBytes[iter] = macBytes[iter + 2];
                }

                // Create magic packet
                // The magic packet is a broadcast frame containing anywhere within its payload 6 bytes of all 255 (FF FF FF FF FF FF in hexadecimal), followed by sixteen repetitions of the target computer's 48-bit MAC address, for a total of 102 bytes.
                List<byte> magicPacketByteArray = new List<byte>();
                //Add six bytes of 255 (FF FF FF FF FF FF in hexadecimal)
                for (int i = 0; i < 6; i++)
                {
                    magicPacketByteArray.Add((byte)255);
                }
                // Add sixteen repetitions of the MAC address as a byte[] array
                // AddRange appends a collection to the end of magicPacketByteArray list
                for (int i = 0; i < 16; i++)
                {
                    // 6 header bytes plus 16 copies of 6 bytes gives 6 + 96 = 102 bytes.
                    magicPacketByteArray.AddRange(macToSendAsBytes);
                }

                // Send packet
                using (UdpClient udpClient = new UdpClient())
                {
                    // Connect only sets the default destination for Send on this UdpClient.
                    udpClient.Connect(broadcastIpString, broadcastPortInt);
                    udpClient.Send(magicPacketByteArray.ToArray(), magicPacketByteArray.Count);//send magic packet on the network
                }
            }
            catch (Exception exception)
            {
                statusMessage = "WakeOnLAN: " + exception.Message;
                // The status goes to the grid on its own thread through a synchronous Invoke, and
                // then the method returns without the success message.
                dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), statusMessage, row, "Black", setWakeStatusDateTime);
                return;
            }

            statusMessage = "WakeOnLAN: Magic packet sent to " + macAddr + " at " + broadcastIpString + " on port " + broadcastPortInt;

            dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(updateDataGridView_AllMessages), statusMessage, row, "Black", setWakeStatusDateTime);
        }

        private void wakeOnLanClick()
        {
            // BeginInvoke runs the action off the UI thread, so the per-row sleeps do not freeze
            // the window.
            genericClickDelegate genericClickDelegate = new genericClickDelegate(wakeOnLanClickAction);
            genericClickDelegate.BeginInvoke(null, null);
        }

        private void wakeOnLanClickAction()
        {
            // This runs on a pool thread: the grid is read on its own thread through Invoke.
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => dataGridView1.SelectedRows.Count > 0 && dataGridView1.Rows.Count - HiddenHosts > 0)))
            {
                // The selected indexes are copied in one Invoke, so later changes to the selection
                // don't affect this run.
                int[] selectedRowInt = null;
                dataGridView1.Invoke(new genericClickDelegate(delegate
                {
                    selectedRowInt = new int[dataGridView1.SelectedRows.Count];
                    int selectedRowsCount = dataGridView1.SelectedRows.Count;
                    foreach (DataGridViewRow r in dataGridView1.SelectedRows)
                    {
                        // The array is filled from its last slot back, so it holds the
                        // SelectedRows order reversed.
                        selectedRowInt[selectedRowsCount - 1] = r.Index;
                        selectedRowsCount--;
                    }
                }));
                // The delegate captures i, which is safe because Invoke waits for the delegate to
                // finish before the loop goes on.
                for (int i = 0; i < selectedRowInt.Length; i++)
                {
                    try
                    {
                        string wolMac = null;
                        string wolIp = null;
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            // For a hidden row wolMac stays null and no packet is sent, but the
                            // interval sleep still follows.
                            if (dataGridView1.Rows[selectedRowInt[i]].Visible)
                            {
                                if (dataGridView1[macAddressColumn, selectedRowInt[i]].Value != null && Convert.ToString(dataGridView1[macAddressColumn, selectedRowInt[i]].Value) != "" && Convert.ToString(dataGridView1[macAddressColumn, selectedRowInt[i]].Value) != " ")
                                {
                                    wolMac = dataGridView1[macAddressColumn, selectedRowInt[i]].Value.ToString();

                                }
                                else
                                {
                                    // With no MAC, the host name is passed instead; wakeOnLan then
                                    // fails to parse it and reports the error on that row.
                                    wolMac = Convert.ToString(dataGridView1[HostColumn, selectedRowInt[i]].Value);
                                }
                                if (dataGridView1[wakeOnLanBroadcastAndPortColumn, selectedRowInt[i]].Value != null && Convert.ToString(dataGridView1[wakeOnLanBroadcastAndPortColumn, selectedRowInt[i]].Value) != "" && Convert.ToString(dataGridView1[wakeOnLanBroadcastAndPortColumn, selectedRowInt[i]].Value) != " ")
                                {
                                    wolIp = dataGridView1[wakeOnLanBroadcastAndPortColumn, selectedRowInt[i]].Value.ToString();
                                }
                                else
                                {
                                    wolIp = "255.255.255.255:7";//default broadcast and port
                                }
                            }
                        }));
                        if (wolMac != null)
                        {
                            wakeOnLan(wolMac, wolIp, selectedRowInt[i]);
                        }
                    }
                    catch (Exception)
                    { }
                    // The pause follows every row, the last one included. An interval of 5 gives
                    // 5000 ms.
                    System.Threading.Thread.Sleep(rowActionIntervalSecondsGlobal * 1000);//sleep after/before row action(s)
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }

        private void wakeOnLANrequiresMACToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wakeOnLanClick();
        }

        private void wakeOnLANrequiresMACToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            wakeOnLanClick();
        }

        /// <summary>
        /// Keeps a single instance and opens a new one only after the old one is disposed. The form
        /// is centred on this window: with an owner at X 100, width 800 and a child of width 400, X
        /// is 100 + 200 = 300.
        /// </summary>
        public void showWakeOnLanBroadcastAddressAndPortForm_Click()
        {
            if (wakeOnLanBroadcastAddressAndPortForm == null || wakeOnLanBroadcastAddressAndPortForm.IsDisposed)
            {
                wakeOnLanBroadcastAddressAndPortForm = new Form_WakeOnLanBroadcastAddressAndPort(this);
                wakeOnLanBroadcastAddressAndPortForm.StartPosition = FormStartPosition.Manual;
                wakeOnLanBroadcastAddressAndPortForm.Owner = this;
                wakeOnLanBroadcastAddressAndPortForm.Location = new System.Drawing.Point(wakeOnLanBroadcastAddressAndPortForm.Owner.Location.X + ((wakeOnLanBroadcastAddressAndPortForm.Owner.Width - wakeOnLanBroadcastAddressAndPortForm.Width) / 2), wakeOnLanBroadcastAddressAndPortForm.Owner.Location.Y + ((wakeOnLanBroadcastAddressAndPortForm.Owner.Height - wakeOnLanBroadcastAddressAndPortForm.Height) / 2));
                wakeOnLanBroadcastAddressAndPortForm.Show();
            }
            else
            {
                wakeOnLanBroadcastAddressAndPortForm.Focus();
            }
        }

        /// <summary>
        /// Each test is separate, so one key can start several actions. Ctrl+Shift+H resizes the
        /// window height and also opens About. Ctrl+T, Ctrl+C and Ctrl+W also fire the T, C and W
        /// actions.
        /// </summary>
        private void dataGridView1_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.T)
            {
                customizeTitleBarTextClick();
            }

            if (e.Control && e.KeyCode == Keys.B)
            {
                // Ctrl+B cycles Single, None, SingleHorizontal, SingleVertical and back to Single.
                // Any other border style is left as it is.
                if (dataGridView1.CellBorderStyle == DataGridViewCellBorderStyle.Single)
                {
                    dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;
                }
                else if (dataGridView1.CellBorderStyle == DataGridViewCellBorderStyle.None)
                {
                    dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                }
                else if (dataGridView1.CellBorderStyle == DataGridViewCellBorderStyle.SingleHorizontal)
                {
                    dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
                }
                else if (dataGridView1.CellBorderStyle == DataGridViewCellBorderStyle.SingleVertical)
                {
                    dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                }
            }

            if (e.KeyCode == Keys.Delete)
            {
                removeRowsClick(sender, e);
            }

            // The Control test keeps Ctrl+R for the interval form only.
            if (e.KeyCode == Keys.R && e.Control == false)
            {
                expandCollapseRowHeight();
            }

            if (e.KeyCode == Keys.C)
            {
                autoSizeColumnWidths();
            }

            if (e.KeyCode == Keys.W)
            {
                autoSizeWindowWidth();
            }

            if (e.KeyCode == Keys.H)
            {
                autoSizeWindowHeight();
            }

            if (e.Control && e.KeyCode == Keys.D0)
            {
                threadStatus();
            }

            if (e.Control && e.KeyCode == Keys.S)
            {
                saveStateClick();
            }

            if (e.Control && e.KeyCode == Keys.O)
            {
                loadStateClick();
            }

            if (e.Control && e.KeyCode == Keys.R)
            {
                showRowActionIntervalForm_Click();
            }
            if (e.Control && e.KeyCode == Keys.Q)
            {
                importHostsToolStripMenuItem_Click(sender, e);
            }

            if (e.Control && e.KeyCode == Keys.I)
            {
                dataGridView1_PopluateFromTextFile();
            }

            if (e.KeyCode == Keys.H && e.Shift && e.Control)
            {
                aboutToolStripMenuItem1_Click(sender, e);
            }

            if (e.KeyCode == Keys.U && e.Shift && e.Control)
            {
                // Ctrl+Shift+U shows or hides both autologon menu items and their two separators
                // together.
                autologonSettingsToolStripMenuItem1.Available = !autologonSettingsToolStripMenuItem1.Available;
                autologonSettingsToolStripMenuItem.Available = !autologonSettingsToolStripMenuItem.Available;
                toolStripSeparator36.Available = !toolStripSeparator36.Available;
                toolStripSeparator37.Available = !toolStripSeparator37.Available;
            }
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            trackBar1.Visible = !trackBar1.Visible;
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // Dividing by 100.0 avoids integer division, so a value of 75 gives 0.75 opacity, not
            // 0.
            this.Opacity = trackBar1.Value / 100.0;
        }

        private void pictureBox3_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pictureBox3_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A click on the menu bar hides both trackbars and closes the column customizing form if
        /// it is open.
        /// </summary>
        private void menuStrip1_MouseDown(object sender, MouseEventArgs e)
        {
            if (trackBar1.Visible)
            {
                trackBar1.Visible = false;
            }

            if (trackBar2.Visible)
            {
                trackBar2.Visible = false;
            }


            if (customizeColumnsForm != null && !customizeColumnsForm.IsDisposed)
            {
                customizeColumnsForm.Close();
            }
        }

        /// <summary>
        /// Does the same as the menu bar handler for clicks on the form itself.
        /// </summary>
        private void Form_Main_MouseDown(object sender, MouseEventArgs e)
        {
            if (trackBar1.Visible)
            {
                trackBar1.Visible = false;
            }

            if (trackBar2.Visible)
            {
                trackBar2.Visible = false;
            }

            if (customizeColumnsForm != null && !customizeColumnsForm.IsDisposed)
            {
                customizeColumnsForm.Close();
            }
        }

        private void createmodifyScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            createModifyScheduledTaskClick();
        }

        private void createmodifyScheduledTaskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            createModifyScheduledTaskClick();
        }

        /// <summary>
        /// Opens the scheduler form only when rows are selected and at least one row is visible.
        /// Otherwise the empty-selection message is shown. An open form is focused, not recreated.
        /// </summary>
        private void createModifyScheduledTaskClick()
        {
            if (dataGridView1.SelectedRows.Count > 0 && dataGridView1.Rows.Count - HiddenHosts > 0)
            {
                if (taskSchedulerForm == null || taskSchedulerForm.IsDisposed)
                {
                    taskSchedulerForm = new Form_TaskScheduler(this);
                    taskSchedulerForm.StartPosition = FormStartPosition.Manual;
                    taskSchedulerForm.Owner = this;
                    taskSchedulerForm.Location = new System.Drawing.Point(taskSchedulerForm.Owner.Location.X + (taskSchedulerForm.Owner.Width - taskSchedulerForm.Width) / 2, taskSchedulerForm.Owner.Location.Y + (taskSchedulerForm.Owner.Height - taskSchedulerForm.Height) / 2);
                    taskSchedulerForm.Show();
                    return;
                }
                taskSchedulerForm.Focus();
                return;
            }
            messageBoxSelectionEmpty();
        }

        /// <summary>
        /// Passes the current license type to a single-instance info form centred on this window.
        /// </summary>
        private void licenseInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (licenseInfoForm == null || licenseInfoForm.IsDisposed)
            {
                licenseInfoForm = new Form_LicenseInfo(this, RemoteRebootXLicenseType);
                licenseInfoForm.StartPosition = FormStartPosition.Manual;
                licenseInfoForm.Owner = this;
                licenseInfoForm.Location = new System.Drawing.Point(licenseInfoForm.Owner.Location.X + (licenseInfoForm.Owner.Width - licenseInfoForm.Width) / 2, licenseInfoForm.Owner.Location.Y + (licenseInfoForm.Owner.Height - licenseInfoForm.Height) / 2);
                licenseInfoForm.Show();
                return;
            }
            licenseInfoForm.Focus();
        }

        /// <summary>
        /// Writes the same action, recurrence and time to every visible selected row. Hidden
        /// selected rows are skipped. The columns are shown only when auto-unhide is on, and each
        /// resize option is applied on its own.
        /// </summary>
        public void populateTaskColumn(string taskAction, string taskRecurrence, string dt)
        {
            if (dataGridView1.SelectedRows.Count > 0 && dataGridView1.Rows.Count - HiddenHosts > 0)
            {
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    if (row.Visible)
                    {
                        dataGridView1[ScheduledTaskActionColumn, row.Index].Value = taskAction;
                        dataGridView1[taskRecurrenceColumn, row.Index].Value = taskRecurrence;
                        dataGridView1[ScheduledTaskTimeColumn, row.Index].Value = dt;
                    }
                }
                if (autoUnHideColumnsBool)
                {
                    if (dataGridView1.Columns[ScheduledTaskActionColumn].Visible == false)
                    {
                        dataGridView1.Columns[ScheduledTaskActionColumn].Visible = true;
                    }
                    if (dataGridView1.Columns[ScheduledTaskTimeColumn].Visible == false)
                    {
                        dataGridView1.Columns[ScheduledTaskTimeColumn].Visible = true;
                    }
                    if (dataGridView1.Columns[taskRecurrenceColumn].Visible == false)
                    {
                        dataGridView1.Columns[taskRecurrenceColumn].Visible = true;
                    }
                    setAutoSizeColumnMode();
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
            }
        }

        public void populateCredentialsColumns(string username, string password, string domain, bool integratedsecurity)
        {
            if (dataGridView1.SelectedRows.Count > 0 && dataGridView1.Rows.Count - HiddenHosts > 0)
            {
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    if (row.Visible)
                    {
                        if (integratedsecurity == false)
                        {
                            dataGridView1[usernameColumn, row.Index].Value = username;
                            // The password is stored in plain text in the grid;
                            // exportQuickBootToXML encrypts it only in the saved file.
                            dataGridView1[passwordColumn, row.Index].Value = password;
                            dataGridView1[domainColumn, row.Index].Value = domain;
                            dataGridView1[logonAccountColumn, row.Index].Value = domain + "\\" + username;
                        }
                        else
                        {
                            dataGridView1[usernameColumn, row.Index].Value = "";
                            dataGridView1[passwordColumn, row.Index].Value = "";
                            dataGridView1[domainColumn, row.Index].Value = "";
                            dataGridView1[logonAccountColumn, row.Index].Value = "";
                        }
                    }
                }
                // Only the logon account column is shown; the username, password and domain
                // columns keep their current visibility.
                if (autoUnHideColumnsBool && integratedsecurity == false && !dataGridView1.Columns[logonAccountColumn].Visible)
                {
                    dataGridView1.Columns[logonAccountColumn].Visible = true;
                    setAutoSizeColumnMode();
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
            }
        }

        private void pictureBoxSchedulerEnabled_Click(object sender, EventArgs e)
        {
            // The hidden twin is put where the shown one is: a hidden control is not moved with
            // its anchor when the window is resized (Mono), and would show up out of sight.
            pictureBoxSchedulerDisabled.Location = pictureBoxSchedulerEnabled.Location;
            pictureBoxSchedulerEnabled.Visible = false;
            pictureBoxSchedulerDisabled.Visible = true;
            // Incrementing the counter ends the running loop when it next wakes, which can take up
            // to a minute.
            schedulerLauncherInt++;
            schedulerIsEnabledBool = false;
        }

        private void pictureBoxSchedulerDisabled_Click(object sender, EventArgs e)
        {
            pictureBoxSchedulerEnabled.Location = pictureBoxSchedulerDisabled.Location;
            pictureBoxSchedulerEnabled.Visible = true;
            pictureBoxSchedulerDisabled.Visible = false;
            // The counter is incremented before the new loop starts, so the loop captures the new
            // value. An older loop still sleeping sees the change and exits.
            schedulerLauncherInt++;
            schedulerIsEnabledBool = true;
            schedulerLauncherDelegate schedulerLauncherDelegate = new schedulerLauncherDelegate(schedulerLauncher);
            // The loop runs on a pool thread for as long as the scheduler stays enabled.
            schedulerLauncherDelegate.BeginInvoke(null, null);
        }

        private void pictureBoxSchedulerEnabled_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pictureBoxSchedulerEnabled_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void pictureBoxSchedulerDisabled_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pictureBoxSchedulerDisabled_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The first scan runs at once on start. The stop check comes only after each sleep, so a
        /// disable takes effect within about a minute.
        /// </summary>
        private void schedulerLauncher()
        {
            // The value is captured once at start and compared against the shared counter on every
            // pass.
            int startLauncherInt = schedulerLauncherInt;
            while (startLauncherInt == schedulerLauncherInt)
            {
                // The scan reads and writes the grid, so it runs on the grid's own thread; the
                // waits stay on this pool thread.
                dataGridView1.Invoke(new genericClickDelegate(delegate { scheduler(dataGridView1); }));
                // Sleeps until one second into the next minute, so that every minute is scanned
                // once: 60 s after a scan would drift by the scan's time and skip a minute now and then.
                Thread.Sleep(61000 - (int)(DateTime.Now.TimeOfDay.TotalMilliseconds % 60000));
            }
        }
    }
}
