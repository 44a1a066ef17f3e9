/*
 * Drives the main form's host grid through four kinds of code: per-column status writers, mouse
 * handling for tooltips and context menus, starting and stopping pings, and launching remote
 * reboot or shutdown actions on the selected rows. Each status writer stamps one cell and copies
 * the message, with the same timestamp, into the row's all-messages cell. It then re-runs any
 * auto-sizing that is turned on. Ping start and stop toggle the row's ping checkbox, and start
 * hands the host to Pinger through the delegate's BeginInvoke. Each reboot or shutdown command
 * runs its action on a pool thread, which asks for confirmation, snapshots the selected row
 * indices through Invoke, and then handles the rows one at a time: for each visible row it starts
 * pinging and passes host and credentials to a remote action delegate, sleeping the configured
 * interval between rows.
 */
using System;
using App;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace RemoteRebootX
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Writes a reboot status into the row's reboot-messages cell as "text - HH:mm:ss" and logs
        /// it to the all-messages cell with the same timestamp. For example, "Rebooting" at
        /// 14:05:09 gives "Rebooting - 14:05:09" here and puts "14:05:09&gt; Reboot Action:
        /// Rebooting" at the top of the log. It touches the grid directly, so callers off the UI
        /// thread must marshal through Invoke.
        /// </summary>
        void updateDataGridView_RebootMessages(string text, int row, string color)
        {
            // When auto-unhide is on, a hidden column is made visible the first time it receives a
            // message, and the autosize mode is reapplied after that change.
            if (autoUnHideColumnsBool)
            {
                if (!dataGridView1.Columns[RebootMessagesColumn].Visible)
                {
                    dataGridView1.Columns[RebootMessagesColumn].Visible = true;
                    setAutoSizeColumnMode();
                }
            }

            // Read once, so the cell and the log line carry the same time.
            DateTime currentTime = DateTime.Now;

            string str = "Reboot Action: " + text;

            // Update all messages columns
            updateDataGridView_AllMessages(str, row, "Black", currentTime);

            // Replaces the previous value; only the all-messages cell keeps a history.
            dataGridView1[RebootMessagesColumn, row].Value = text + " - " + currentTime.ToString("HH:mm:ss");

            // Colour names are exact, case-sensitive strings, and any other value leaves the
            // cell's previous colour and font. Black and Blue also reset the font to regular,
            // undoing an earlier Orange italic, while Red keeps whatever font the cell already
            // has.
            if (color == "Black")
            {
                dataGridView1[RebootMessagesColumn, row].Style.ForeColor = Color.Black;
                dataGridView1[RebootMessagesColumn, row].Style.SelectionForeColor = Color.Black;
                Font regularFont = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Regular);
                dataGridView1[RebootMessagesColumn, row].Style.Font = regularFont;
            }
            if (color == "Red")
            {
                dataGridView1[RebootMessagesColumn, row].Style.ForeColor = Color.Red;
                dataGridView1[RebootMessagesColumn, row].Style.SelectionForeColor = Color.Red;
            }
            if (color == "Blue")
            {
                dataGridView1[RebootMessagesColumn, row].Style.ForeColor = Color.Blue;
                dataGridView1[RebootMessagesColumn, row].Style.SelectionForeColor = Color.Blue;
                Font regularFont = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Regular);
                dataGridView1[RebootMessagesColumn, row].Style.Font = regularFont;
            }
            if (color == "Orange")
            {
                dataGridView1[RebootMessagesColumn, row].Style.ForeColor = Color.Orange;
                dataGridView1[RebootMessagesColumn, row].Style.SelectionForeColor = Color.Orange;
                Font newFont = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Italic);
                dataGridView1[RebootMessagesColumn, row].Style.Font = newFont;
            }

            // Sizing runs after the value is written so widths reflect the new text; the
            // all-messages call above has already run the same three steps once.
            if (autoSizeColumnWidthBool)
                autoSizeColumnWidths();

            if (autoSizeWindowWidthBool)
                autoSizeWindowWidth();

            if (autoSizeWindowHeightBool)
                autoSizeWindowHeight();
        }

        /// <summary>
        /// Same pattern as the reboot writer, applied to the WSUS column: the cell gets "text -
        /// HH:mm:ss" and the log line is prefixed with "WSUS Action: ". Black and Blue reset the
        /// font to regular, Orange italicises, and Red changes only the colour.
        /// </summary>
        void updateDataGridView_WSUSLog(string text, int row, string color)
        {
            if (autoUnHideColumnsBool)
            {
                if (!dataGridView1.Columns[WSUSLogColumn].Visible)
                {
                    dataGridView1.Columns[WSUSLogColumn].Visible = true;
                    setAutoSizeColumnMode();
                }
            }

            DateTime currentTime = DateTime.Now;

            string str = "WSUS Action: " + text;

            // Update all messages columns
            updateDataGridView_AllMessages(str, row, "Black", currentTime);

            dataGridView1[WSUSLogColumn, row].Value = text + " - " + currentTime.ToString("HH:mm:ss");

            if (color == "Black")
            {
                dataGridView1[WSUSLogColumn, row].Style.ForeColor = Color.Black;
                dataGridView1[WSUSLogColumn, row].Style.SelectionForeColor = Color.Black;
                Font regularFont = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Regular);
                dataGridView1[WSUSLogColumn, row].Style.Font = regularFont;
            }
            if (color == "Red")
            {
                dataGridView1[WSUSLogColumn, row].Style.ForeColor = Color.Red;
                dataGridView1[WSUSLogColumn, row].Style.SelectionForeColor = Color.Red;
            }
            if (color == "Blue")
            {
                dataGridView1[WSUSLogColumn, row].Style.ForeColor = Color.Blue;
                dataGridView1[WSUSLogColumn, row].Style.SelectionForeColor = Color.Blue;
                Font regularFont = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Regular);
                dataGridView1[WSUSLogColumn, row].Style.Font = regularFont;
            }
            if (color == "Orange")
            {
                dataGridView1[WSUSLogColumn, row].Style.ForeColor = Color.Orange;
                dataGridView1[WSUSLogColumn, row].Style.SelectionForeColor = Color.Orange;
                Font newFont = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Italic);
                dataGridView1[WSUSLogColumn, row].Style.Font = newFont;
            }
            if (autoSizeColumnWidthBool)
                autoSizeColumnWidths();

            if (autoSizeWindowWidthBool)
                autoSizeWindowWidth();

            if (autoSizeWindowHeightBool)
                autoSizeWindowHeight();
        }

        /// <summary>
        /// Writes the text as given, with no time suffix, although the log line still carries the
        /// current time. Unlike the reboot and WSUS writers, Blue here only changes the colour, so
        /// an italic font left by Orange stays until Black is passed.
        /// </summary>
        void updateDataGridView_LastBootUpTime(string text, int row, string color)
        {
            if (autoUnHideColumnsBool)
            {
                if (!dataGridView1.Columns[LastBootTimeColumn].Visible)
                {
                    dataGridView1.Columns[LastBootTimeColumn].Visible = true;
                    setAutoSizeColumnMode();
                }
            }

            DateTime currentTime = DateTime.Now;

            string str = "Last Boot Time: " + text;

            // Update all messages columns
            updateDataGridView_AllMessages(str, row, "Black", currentTime);

            dataGridView1[LastBootTimeColumn, row].Value = text;
            if (color == "Black")
            {
                dataGridView1[LastBootTimeColumn, row].Style.ForeColor = Color.Black;
                dataGridView1[LastBootTimeColumn, row].Style.SelectionForeColor = Color.Black;
                Font regularFont = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Regular);
                dataGridView1[LastBootTimeColumn, row].Style.Font = regularFont;
            }
            if (color == "Red")
            {
                dataGridView1[LastBootTimeColumn, row].Style.ForeColor = Color.Red;
                dataGridView1[LastBootTimeColumn, row].Style.SelectionForeColor = Color.Red;
            }
            if (color == "Blue")
            {
                dataGridView1[LastBootTimeColumn, row].Style.ForeColor = Color.Blue;
                dataGridView1[LastBootTimeColumn, row].Style.SelectionForeColor = Color.Blue;
            }
            if (color == "Orange")
            {
                dataGridView1[LastBootTimeColumn, row].Style.ForeColor = Color.Orange;
                dataGridView1[LastBootTimeColumn, row].Style.SelectionForeColor = Color.Orange;
                Font newFont = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Italic);
                dataGridView1[LastBootTimeColumn, row].Style.Font = newFont;
            }
            if (autoSizeColumnWidthBool)
                autoSizeColumnWidths();

            if (autoSizeWindowWidthBool)
                autoSizeWindowWidth();

            if (autoSizeWindowHeightBool)
                autoSizeWindowHeight();
        }

        /// <summary>
        /// Same as the boot-time writer but for the MAC address column: the value is written with
        /// no suffix, and only Black or Orange change the font.
        /// </summary>
        void updateDataGridView_MacAddress(string text, int row, string color)
        {
            if (autoUnHideColumnsBool)
            {
                if (!dataGridView1.Columns[macAddressColumn].Visible)
                {
                    dataGridView1.Columns[macAddressColumn].Visible = true;
                    setAutoSizeColumnMode();
                }
            }

            DateTime currentTime = DateTime.Now;

            string str = "MAC Address: " + text;

            // Update all messages columns
            updateDataGridView_AllMessages(str, row, "Black", currentTime);

            dataGridView1[macAddressColumn, row].Value = text;
            if (color == "Black")
            {
                dataGridView1[macAddressColumn, row].Style.ForeColor = Color.Black;
                dataGridView1[macAddressColumn, row].Style.SelectionForeColor = Color.Black;
                Font regularFont = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Regular);
                dataGridView1[macAddressColumn, row].Style.Font = regularFont;
            }
            if (color == "Red")
            {
                dataGridView1[macAddressColumn, row].Style.ForeColor = Color.Red;
                dataGridView1[macAddressColumn, row].Style.SelectionForeColor = Color.Red;
            }
            if (color == "Blue")
            {
                dataGridView1[macAddressColumn, row].Style.ForeColor = Color.Blue;
                dataGridView1[macAddressColumn, row].Style.SelectionForeColor = Color.Blue;
            }
            if (color == "Orange")
            {
                dataGridView1[macAddressColumn, row].Style.ForeColor = Color.Orange;
                dataGridView1[macAddressColumn, row].Style.SelectionForeColor = Color.Orange;
                Font newFont = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Italic);
                dataGridView1[macAddressColumn, row].Style.Font = newFont;
            }
            if (autoSizeColumnWidthBool)
                autoSizeColumnWidths();

            if (autoSizeWindowWidthBool)
                autoSizeWindowWidth();

            if (autoSizeWindowHeightBool)
                autoSizeWindowHeight();
        }

        /// <summary>
        /// Writes the SQL Server status with a " - HH:mm:ss" suffix, like the reboot writer. As
        /// with the boot time and MAC writers, Blue does not reset an italic font.
        /// </summary>
        void updatedataGridView_SQLStatus(string text, int row, string color)
        {
            if (autoUnHideColumnsBool)
            {
                if (!dataGridView1.Columns[SQLStatusColumn].Visible)
                {
                    dataGridView1.Columns[SQLStatusColumn].Visible = true;
                    setAutoSizeColumnMode();
                }
            }

            DateTime currentTime = DateTime.Now;

            string str = "SQL Server Status: " + text;

            // Update all messages columns
            updateDataGridView_AllMessages(str, row, "Black", currentTime);

            dataGridView1[SQLStatusColumn, row].Value = text + " - " + currentTime.ToString("HH:mm:ss");

            if (color == "Black")
            {
                dataGridView1[SQLStatusColumn, row].Style.ForeColor = Color.Black;
                dataGridView1[SQLStatusColumn, row].Style.SelectionForeColor = Color.Black;
                Font regularFont = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Regular);
                dataGridView1[SQLStatusColumn, row].Style.Font = regularFont;
            }
            if (color == "Red")
            {
                dataGridView1[SQLStatusColumn, row].Style.ForeColor = Color.Red;
                dataGridView1[SQLStatusColumn, row].Style.SelectionForeColor = Color.Red;
            }
            if (color == "Blue")
            {
                dataGridView1[SQLStatusColumn, row].Style.ForeColor = Color.Blue;
                dataGridView1[SQLStatusColumn, row].Style.SelectionForeColor = Color.Blue;
            }
            if (color == "Orange")
            {
                dataGridView1[SQLStatusColumn, row].Style.ForeColor = Color.Orange;
                dataGridView1[SQLStatusColumn, row].Style.SelectionForeColor = Color.Orange;
                Font newFont = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Italic);
                dataGridView1[SQLStatusColumn, row].Style.Font = newFont;
            }

            if (autoSizeColumnWidthBool)
                autoSizeColumnWidths();

            if (autoSizeWindowWidthBool)
                autoSizeWindowWidth();

            if (autoSizeWindowHeightBool)
                autoSizeWindowHeight();
        }

        /// <summary>
        /// Prepends one "HH:mm:ss&gt; text" line to the row's log cell using the caller's
        /// timestamp, so the newest message is on top and lines are separated by newlines. For
        /// example, a cell holding "14:00:01&gt; SQL Server Status: Running" and a call at 14:05:09
        /// yield "14:05:09&gt; Reboot Action: Rebooting\n14:00:01&gt; SQL Server Status: Running".
        /// </summary>
        void updateDataGridView_AllMessages(string text, int row, string color, DateTime dt)
        {
            if (autoUnHideColumnsBool)
            {
                if (!dataGridView1.Columns[AllMessagesColumn].Visible)
                {
                    dataGridView1.Columns[AllMessagesColumn].Visible = true;
                    setAutoSizeColumnMode();
                }
            }

            // A null or empty cell starts the log without a leading newline; otherwise the new
            // line goes in front of the existing text.
            if (dataGridView1[AllMessagesColumn, row].Value == "" || dataGridView1[AllMessagesColumn, row].Value == null)
            {
                dataGridView1[AllMessagesColumn, row].Value = dt.ToString("HH:mm:ss") + "> " + text;
            }
            else
            {
                dataGridView1[AllMessagesColumn, row].Value = dt.ToString("HH:mm:ss") + "> " + text + "\n" + dataGridView1[AllMessagesColumn, row].Value.ToString();
            }

            // Every writer in this file passes Black, so those calls reset the log cell to black,
            // regular text each time.
            if (color == "Black")
            {
                dataGridView1[AllMessagesColumn, row].Style.ForeColor = Color.Black;
                dataGridView1[AllMessagesColumn, row].Style.SelectionForeColor = Color.Black;
                Font regularFont = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Regular);
                dataGridView1[AllMessagesColumn, row].Style.Font = regularFont;
            }
            if (color == "Red")
            {
                dataGridView1[AllMessagesColumn, row].Style.ForeColor = Color.Red;
                dataGridView1[AllMessagesColumn, row].Style.SelectionForeColor = Color.Red;
            }
            if (color == "Blue")
            {
                dataGridView1[AllMessagesColumn, row].Style.ForeColor = Color.Blue;
                dataGridView1[AllMessagesColumn, row].Style.SelectionForeColor = Color.Blue;
            }
            if (color == "Orange")
            {
                dataGridView1[AllMessagesColumn, row].Style.ForeColor = Color.Orange;
                dataGridView1[AllMessagesColumn, row].Style.SelectionForeColor = Color.Orange;
                Font newFont = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Italic);
                dataGridView1[AllMessagesColumn, row].Style.Font = newFont;
            }

            if (autoSizeColumnWidthBool)
                autoSizeColumnWidths();

            if (autoSizeWindowWidthBool)
                autoSizeWindowWidth();

            if (autoSizeWindowHeightBool)
                autoSizeWindowHeight();
        }

        /// <summary>
        /// Handles every mouse press on the grid. It first dismisses both trackbars and any open
        /// column-customization form, then acts on the hit-test result: a middle click shows the
        /// cell's value as a tooltip, a left click on a cell hides it, and a right click opens one
        /// of two context menus depending on whether a header or a cell was hit.
        /// </summary>
        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (trackBar1.Visible)
                trackBar1.Visible = false;
            if (trackBar2.Visible)
                trackBar2.Visible = false;
            // The field may still reference a closed form, so Close is called only when that form
            // is not yet disposed.
            if (customizeColumnsForm != null)
                if (!customizeColumnsForm.IsDisposed)
                    customizeColumnsForm.Close();

            // The hit test runs in grid client coordinates and decides which of the branches below
            // apply.
            DataGridView.HitTestInfo hti = dataGridView1.HitTest(e.X, e.Y);
            // A row index of -1 means the press landed on the column header or outside the rows,
            // so the selection is cleared and the tooltip hidden.
            if (hti.RowIndex == -1)
            {
                dataGridView1.ClearSelection();
                toolTip1.Hide(dataGridView1);
            }

            // A left click on a cell hides any tooltip left by an earlier middle click.
            if (e.Button == MouseButtons.Left && hti.Type == DataGridViewHitTestType.Cell)
            {
                toolTip1.Hide(dataGridView1);
            }

            // A middle click on a cell with a null value hides the tooltip instead of showing one.
            if (e.Button == MouseButtons.Middle && hti.Type == DataGridViewHitTestType.Cell)
            {
                if (dataGridView1[hti.ColumnIndex, hti.RowIndex].Value != null)
                {
                    // The long auto-pop delay keeps a lengthy cell value readable for up to 30
                    // seconds.
                    toolTip1.AutoPopDelay = 30000;
                    toolTip1.InitialDelay = 1000;
                    toolTip1.UseFading = false;

                    // Progress cells hold "result#percent#progress" and get an extra tooltip
                    // showing the progress part. For example, "Downloading#45#12 of 30 MB" shows
                    // "12 of 30 MB" 8 pixels below and right of the pointer, converted to form
                    // coordinates by adding the grid's location.
                    if (hti.ColumnIndex == progressBarColumn)
                    {
                        String progressText = "";
                        String resultText = "";
                        String downloadedText = "";
                        String percentText = "";
                        // A value with fewer than three '#' parts throws when indexed. The catch
                        // keeps the parts already read and leaves the rest empty, and an empty
                        // progress part suppresses the extra tooltip.
                        try
                        {
                            String s = dataGridView1[hti.ColumnIndex, hti.RowIndex].Value.ToString();
                            string[] words = s.Split('#');

                            resultText = words[0];
                            percentText = words[1];
                            progressText = words[2];
                        }
                        catch (Exception) { }

                        // No progress tooltip appears when the progress part is -1 or blank, when
                        // the result says the download or installation is complete, or when the
                        // percent is 100.
                        if (progressText != "-1" && progressText != "" && progressText != " " && resultText != "Installation Complete" && resultText != "Download Complete" && percentText != "100")
                        {
                            downloadedText = progressText;
                        }
                        else
                        {
                            downloadedText = "";
                        }

                        if (downloadedText != "")
                            toolTip1.Show(downloadedText, this, e.X + dataGridView1.Location.X + 8, e.Y + dataGridView1.Location.Y + 8);
                    }
                    else
                    {
                        // Non-progress cells hide any progress tooltip still showing on the form.
                        toolTip1.Hide(this);
                    }

                    // Within this branch the full cell value is shown at the pointer in grid
                    // coordinates, for progress cells as well.
                    toolTip1.Show(dataGridView1[hti.ColumnIndex, hti.RowIndex].Value.ToString(), dataGridView1, e.X, e.Y);
                }
                else
                {
                    toolTip1.Hide(dataGridView1);
                }
            }

            
            // Display context menu
            if (e.Button == MouseButtons.Right)
            {
                // For a right-click outside the rows, a hit whose RowY is 1 opens the column
                // chooser at the screen cursor position; any other hit there opens the header
                // context menu.
                if (hti.RowIndex == -1)
                {
                    if (hti.RowY == 1)
                    {
                        customizeVisibleColumnsClick(Cursor.Position);
                        return;
                    }

                    contextMenuStrip2.Show(dataGridView1, e.Location);
                    return;
                }

                // If the clicked row is already selected, the menu opens over the existing
                // multi-row selection, so a chosen action applies to all of those rows.
                if (hti.Type == DataGridViewHitTestType.Cell)
                {
                    foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                    {
                        if (selectedRow.Index == hti.RowIndex)
                        {
                            contextMenuStrip1.Show(dataGridView1, e.Location);
                        }
                    }
                    // Visible is checked after the loop, so this path runs only when no selected
                    // row matched the clicked one; the selection is then replaced by the clicked
                    // cell before the menu opens.
                    if (!contextMenuStrip1.Visible)
                    {
                        dataGridView1.ClearSelection();
                        dataGridView1[hti.ColumnIndex, hti.RowIndex].Selected = true;
                        dataGridView1.CurrentCell = dataGridView1[hti.ColumnIndex, hti.RowIndex];
                        contextMenuStrip1.Show(dataGridView1, e.Location);
                    }
                }
            }
        }

        /// <summary>
        /// In evaluation mode the notice is shown first and then the method continues, since the
        /// modal box blocks until it is dismissed. Only one add-hosts form exists at a time: a
        /// missing or disposed one is recreated, and an open one is focused.
        /// </summary>
        private void importHostsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isEval)
            {
                MessageBox.Show("RemoteRebootX is running in evaluation mode.  No more than " + numberOfHostsAllowedInEvalMode + " hosts can be displayed at once.  To purchase the full version, please visit:  http://vendor.example.", "Evaluation Version!");
            }
                if (addHostsForm == null || addHostsForm.IsDisposed)
                {
                    addHostsForm = new Form_AddHosts(this);
                    addHostsForm.StartPosition = FormStartPosition.Manual;
                    addHostsForm.Owner = this;
                    // Centres the child over its owner. With the owner at X 100 and 800 wide and
                    // the child 400 wide, X = 100 + (800 - 400) / 2 = 300; Y is computed the same
                    // way from the heights.
                    addHostsForm.Location = new Point(addHostsForm.Owner.Location.X + (addHostsForm.Owner.Width - addHostsForm.Width) / 2, addHostsForm.Owner.Location.Y + (addHostsForm.Owner.Height - addHostsForm.Height) / 2);
                    addHostsForm.Show();
                }

                else
                    addHostsForm.Focus();
        }

        /// <summary>
        /// Starts pinging every visible selected row that is not already pinging. The outer check
        /// also passes when nothing is selected but unhidden rows exist, but the loop visits only
        /// selected rows, so nothing happens in that case.
        /// </summary>
        public void startPinging()
        {
            if (dataGridView1.SelectedRows.Count > 0 || (dataGridView1.Rows.Count - HiddenHosts) > 0)
            {
                Font goodFont = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Regular);
                // The snapshot is filled from the end: if SelectedRows enumerates rows 5, 3, 1,
                // the array becomes [1, 3, 5], so rows are handled in the reverse of enumeration
                // order.
                Array selectArray = new int[dataGridView1.SelectedRows.Count];

                int i = dataGridView1.SelectedRows.Count;
                foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                {
                    selectArray.SetValue(selectedRow.Index, i - 1);
                    i--;
                }

                for (int j = 0; j < selectArray.Length; j++)
                {
                    if (dataGridView1.Rows[(int)selectArray.GetValue(j)].Visible)
                    {
                        // The checkbox doubles as the per-row ping flag. It is set to True before
                        // the worker starts, so a second start on the same row sees True and
                        // launches no second pinger.
                        if (dataGridView1[PingCheckBoxColumn, (int)selectArray.GetValue(j)].Value.ToString() == "False")
                        {
                            dataGridView1[PingCheckBoxColumn, (int)selectArray.GetValue(j)].Value = true;
                            dataGridView1[PingReplyColumn, (int)selectArray.GetValue(j)].Style.Font = goodFont;
                            String val = dataGridView1[HostColumn, (int)selectArray.GetValue(j)].Value.ToString();
                            // BeginInvoke runs Pinger on a thread-pool thread with the host name
                            // and row index, and its outcome is never collected here.
                            PingerDelegate pa = new PingerDelegate(this.Pinger);
                            pa.BeginInvoke(val, (int)selectArray.GetValue(j), null, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Single-row form of startPinging, used by the reboot and shutdown actions. It skips rows
        /// already flagged as pinging and ignores row visibility, which those actions check before
        /// calling it.
        /// </summary>
        public void pingSingleRow(int row)
        {
            Font goodFont = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Regular);

            if (dataGridView1.Rows[row].Cells[PingCheckBoxColumn].Value.ToString() == "False")
            {
                dataGridView1.Rows[row].Cells[PingCheckBoxColumn].Value = true;
                dataGridView1.Rows[row].Cells[PingReplyColumn].Style.Font = goodFont;
                String val = dataGridView1.Rows[row].Cells[HostColumn].Value.ToString();
                PingerDelegate pa = new PingerDelegate(this.Pinger);
                pa.BeginInvoke(val, row, null, null);
            }
        }

        /// <summary>
        /// Both ping menu handlers share startPinging.
        /// </summary>
        private void pingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            startPinging();
        }

        private void startPingingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            startPinging();
        }

        /// <summary>
        /// Clears the ping flag and italicises the reply cell for every selected row, hidden or
        /// not. Nothing here ends a running pinger directly; the cleared checkbox is the only
        /// change made.
        /// </summary>
        public void stopPinging()
        {
            if (dataGridView1.SelectedRows.Count > 0 || (dataGridView1.Rows.Count - HiddenHosts) > 0)
            {
                Font italicFont = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Italic);
                foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                {
                    dataGridView1[PingCheckBoxColumn, selectedRow.Index].Value = false;
                    dataGridView1[PingReplyColumn, selectedRow.Index].Style.Font = italicFont;
                }
            }
        }

        /// <summary>
        /// Both stop handlers call stopPinging.
        /// </summary>
        private void stopPingingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            stopPinging();
        }

        private void stopPingingToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            stopPinging();
        }

        /// <summary>
        /// Returns to the caller at once; the action runs through the delegate's BeginInvoke on a
        /// pool thread, and its outcome is never collected.
        /// </summary>
        public void rebootWMIClick()
        {
            genericClickDelegate rwca = new genericClickDelegate((this.rebootWMIClickAction));
            rwca.BeginInvoke(null, null);
        }

        public void rebootWMIClickAction()
        {
            // Unlike ping, an action needs both a selection and at least one host that is not
            // hidden. Otherwise the user gets the empty-selection hint.
            // This runs on a pool thread: the grid is read and written on its own thread through
            // Invoke, and only the confirmation box and the waits stay here.
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => dataGridView1.SelectedRows.Count > 0 && (dataGridView1.Rows.Count - HiddenHosts) > 0)))
            {
                // The box has no owner window. Cancel ends the action without touching the grid.
                if (MessageBox.Show("Are you sure you want to reboot the selected host(s)?", "Confirm Reboot", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Filled inside Invoke, which waits for the delegate to finish, so the array
                    // is ready when the loop below reads it. Indices are stored in reverse
                    // enumeration order, as in startPinging, and a selection cleared after the
                    // check gives an empty array, so no row is processed.
                    Array selectArray = null;
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        selectArray = new int[dataGridView1.SelectedRows.Count];

                        int i = dataGridView1.SelectedRows.Count;
                        foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                        {
                            selectArray.SetValue(selectedRow.Index, i - 1);
                            i--;
                        }
                    }));
                    // Each Invoke runs synchronously on the UI thread, so the captured j still
                    // holds the current index when the delegate runs; an asynchronous call here
                    // would let j move on before the delegate reads it.
                    for (int j = 0; j < selectArray.Length; j++)
                    {
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            if (dataGridView1.Rows[(int)selectArray.GetValue(j)].Visible)
                            {
                                // Flags the row as pinging and starts a pinger if none was
                                // running, before the reboot request is sent.
                                pingSingleRow((int)selectArray.GetValue(j));

                                // Host and credentials are read as strings inside the same Invoke,
                                // so they reflect the row's cells at the moment this host is
                                // processed.
                                String host = dataGridView1[HostColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                String hostUsername = dataGridView1[usernameColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                String hostPassword = dataGridView1[passwordColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                String hostDomain = dataGridView1[domainColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                RemoteRebootDelegate rrhda = new RemoteRebootDelegate(this.RemoteRebootWMI);
                                // RemoteRebootWMI runs on its own pool thread, so the wait for the
                                // next row starts without waiting for this host's request to
                                // complete.
                                rrhda.BeginInvoke(host, (int)selectArray.GetValue(j), hostUsername, hostPassword, hostDomain, null, null);
                            }
                        }));
                        // The sleep runs on the worker after every row, hidden rows and the last
                        // row included. With three rows and an interval of 5, requests go out at
                        // about 0, 5 and 10 seconds, and the worker ends after about 15.
                        Thread.Sleep(rowActionIntervalSecondsGlobal * 1000);
                    }
                }
            }
            else
            {
                // Reached when nothing is selected or every row is hidden.
                this.messageBoxSelectionEmpty();
            }
        }

        /// <summary>
        /// Shown on whichever thread calls it, which for the actions is their pool thread, with no
        /// owner window.
        /// </summary>
        void messageBoxSelectionEmpty()
        {
            MessageBox.Show("You haven't selected any rows in the grid.  You can populate the grid by selecting File > Add hosts.  Then highlight some or all rows and choose an action to perform.", "Selection is empty", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Same flow as the reboot command, starting the shutdown action on a pool thread.
        /// </summary>
        public void shutdownWMIClick()
        {
            genericClickDelegate m_ShutdownWMIClick = new genericClickDelegate(this.shutdownWMIClickAction);
            m_ShutdownWMIClick.BeginInvoke(null, null);
        }

        /// <summary>
        /// Matches rebootWMIClickAction except for the shutdown prompt and RemoteShutdownWMI as the
        /// per-host target. The same snapshot, synchronous Invoke per row and interval sleep apply.
        /// </summary>
        public void shutdownWMIClickAction()
        {
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => dataGridView1.SelectedRows.Count > 0 && (dataGridView1.Rows.Count - HiddenHosts) > 0)))
            {
                if (MessageBox.Show("Are you sure you want to shutdown the selected host(s)?", "Confirm Shutdown", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Snapshot taken on the UI thread in reverse enumeration order, as in the
                    // reboot action.
                    Array selectArray = null;
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        selectArray = new int[dataGridView1.SelectedRows.Count];

                        int i = dataGridView1.SelectedRows.Count;
                        foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                        {
                            selectArray.SetValue(selectedRow.Index, i - 1);
                            i--;
                        }
                    }));
                    for (int j = 0; j < selectArray.Length; j++)
                    {
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            if (dataGridView1.Rows[(int)selectArray.GetValue(j)].Visible)
                            {
                                pingSingleRow((int)selectArray.GetValue(j));

                                String host = dataGridView1[HostColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                String hostUsername = dataGridView1[usernameColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                String hostPassword = dataGridView1[passwordColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                String hostDomain = dataGridView1[domainColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                RemoteRebootDelegate rrhda = new RemoteRebootDelegate(this.RemoteShutdownWMI);
                                rrhda.BeginInvoke(host, (int)selectArray.GetValue(j), hostUsername, hostPassword, hostDomain, null, null);
                            }
                        }));
                        // Shutdown requests are staggered by the same per-row interval as reboots.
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
        /// Both reboot menu items route to the same non-forced reboot command.
        /// </summary>
        private void rebootToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            rebootWMIClick();
        }

        private void rebootToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rebootWMIClick();
        }

        /// <summary>
        /// Starts the forced reboot action on a pool thread and returns immediately.
        /// </summary>
        public void rebootWMIForceClick()
        {
            genericClickDelegate rwfca = new genericClickDelegate((this.rebootWMIForceClickAction));
            rwfca.BeginInvoke(null, null);
        }

        /// <summary>
        /// Same flow and prompt as the plain reboot action, but each host is handed to
        /// RemoteRebootWMIForce.
        /// </summary>
        public void rebootWMIForceClickAction()
        {
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => dataGridView1.SelectedRows.Count > 0 && (dataGridView1.Rows.Count - HiddenHosts) > 0)))
            {
                if (MessageBox.Show("Are you sure you want to reboot the selected host(s)?", "Confirm Reboot", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Array selectArray = null;
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        selectArray = new int[dataGridView1.SelectedRows.Count];

                        int i = dataGridView1.SelectedRows.Count;
                        foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                        {
                            selectArray.SetValue(selectedRow.Index, i - 1);
                            i--;
                        }
                    }));
                    for (int j = 0; j < selectArray.Length; j++)
                    {
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            if (dataGridView1.Rows[(int)selectArray.GetValue(j)].Visible)
                            {
                                pingSingleRow((int)selectArray.GetValue(j));

                                String host = dataGridView1[HostColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                String hostUsername = dataGridView1[usernameColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                String hostPassword = dataGridView1[passwordColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                String hostDomain = dataGridView1[domainColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                RemoteRebootDelegate rrhda = new RemoteRebootDelegate(this.RemoteRebootWMIForce);
                                rrhda.BeginInvoke(host, (int)selectArray.GetValue(j), hostUsername, hostPassword, hostDomain, null, null);
                            }
                        }));
                        // Same staggering as the other actions: the interval in seconds is
                        // converted to milliseconds for Thread.Sleep.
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
        /// Starts the forced shutdown action on a pool thread and returns immediately.
        /// </summary>
        public void shutdownWMIForceClick()
        {
            genericClickDelegate m_ShutdownWMIForceClick = new genericClickDelegate(this.shutdownWMIForceClickAction);
            m_ShutdownWMIForceClick.BeginInvoke(null, null);
        }

        /// <summary>
        /// Same flow and prompt as the plain shutdown action, but each host is handed to
        /// RemoteShutdownWMIForce.
        /// </summary>
        public void shutdownWMIForceClickAction()
        {
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => dataGridView1.SelectedRows.Count > 0 && (dataGridView1.Rows.Count - HiddenHosts) > 0)))
            {
                if (MessageBox.Show("Are you sure you want to shutdown the selected host(s)?", "Confirm Shutdown", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Array selectArray = null;
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        selectArray = new int[dataGridView1.SelectedRows.Count];

                        int i = dataGridView1.SelectedRows.Count;
                        foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                        {
                            selectArray.SetValue(selectedRow.Index, i - 1);
                            i--;
                        }
                    }));
                    for (int j = 0; j < selectArray.Length; j++)
                    {
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            if (dataGridView1.Rows[(int)selectArray.GetValue(j)].Visible)
                            {
                                pingSingleRow((int)selectArray.GetValue(j));

                                String host = dataGridView1[HostColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                String hostUsername = dataGridView1[usernameColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                String hostPassword = dataGridView1[passwordColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                String hostDomain = dataGridView1[domainColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                RemoteRebootDelegate rrhda = new RemoteRebootDelegate(this.RemoteShutdownWMIForce);
                                rrhda.BeginInvoke(host, (int)selectArray.GetValue(j), hostUsername, hostPassword, hostDomain, null, null);
                            }
                        }));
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
        /// Starts the force-if-required reboot action on a pool thread and returns immediately.
        /// </summary>
        public void rebootWMIForceIfRequiredClick()
        {
            genericClickDelegate m_RebootWMIForceIfRequiredClick = new genericClickDelegate(this.rebootWMIForceIfRequiredClickAction);
            m_RebootWMIForceIfRequiredClick.BeginInvoke(null, null);
        }

        /// <summary>
        /// Same flow and prompt as the plain reboot action, but each host is handed to
        /// RemoteRebootWMIForceIfRequired.
        /// </summary>
        public void rebootWMIForceIfRequiredClickAction()
        {
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => dataGridView1.SelectedRows.Count > 0 && (dataGridView1.Rows.Count - HiddenHosts) > 0)))
            {
                if (MessageBox.Show("Are you sure you want to reboot the selected host(s)?", "Confirm Reboot", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Array selectArray = null;
                    dataGridView1.Invoke(new genericClickDelegate(delegate
                    {
                        selectArray = new int[dataGridView1.SelectedRows.Count];

                        int i = dataGridView1.SelectedRows.Count;
                        foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                        {
                            selectArray.SetValue(selectedRow.Index, i - 1);
                            i--;
                        }
                    }));
                    for (int j = 0; j < selectArray.Length; j++)
                    {
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            if (dataGridView1.Rows[(int)selectArray.GetValue(j)].Visible)
                            {
                                // As in the other actions, pinging starts only for a visible row
                                // that is not already pinging.
                                pingSingleRow((int)selectArray.GetValue(j));

                                String host = dataGridView1[HostColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                String hostUsername = dataGridView1[usernameColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                String hostPassword = dataGridView1[passwordColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                String hostDomain = dataGridView1[domainColumn, (int)selectArray.GetValue(j)].Value.ToString();
                                RemoteRebootDelegate rrhda = new RemoteRebootDelegate(this.RemoteRebootWMIForceIfRequired);
                                rrhda.BeginInvoke(host, (int)selectArray.GetValue(j), hostUsername, hostPassword, hostDomain, null, null);
                            }
                        }));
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
        /// Starts shutdownWMIForceIfRequiredClickAction on a pool thread and returns immediately,
        /// following the same pattern as the other commands.
        /// </summary>
        public void shutdownWMIForceIfRequiredClick()
        {
            genericClickDelegate m_ShutdownWMIForceIfRequiredClick = new genericClickDelegate(this.shutdownWMIForceIfRequiredClickAction);
            m_ShutdownWMIForceIfRequiredClick.BeginInvoke(null, null);
        }
    }
}
