/*
 * Runs scheduled host actions and handles the main window's column, toolbar, tray and tool-window
 * commands. scheduler walks the visible rows of a grid and parses each row's scheduled time. From
 * the recurrence text it decides whether the row is due this minute, writes the next due time into
 * dataGridView1 for recurring rows, and starts the row's action on a thread-pool thread through a
 * delegate's BeginInvoke, so the scan does not wait for remote work. Column menu items flip a
 * column's Visible flag and then rebalance widths through setAutoSizeColumnMode, which makes the
 * last visible column fill the grid. Each tool-window opener keeps one instance in a field,
 * creating it when that field is null or disposed and focusing it otherwise, while the WSUS
 * download command reads the grid back on the UI thread and waits rowActionIntervalSecondsGlobal
 * seconds between rows.
 */
using System;
using App;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Drawing;
using System.Management.Instrumentation;
using System.Management;

namespace RemoteRebootX
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Reads the action, time and recurrence cells from myDGV but writes rescheduled times and
        /// styles, and reads every other per-row setting, through dataGridView1 at the same row
        /// index, so both must share one row layout. A row is due only when its stored time,
        /// written as weekday - MM/dd/yy - HH:mm in the current culture, matches the scan minute
        /// under the rule for its recurrence. A recurrence or action text that matches no branch
        /// does nothing.
        /// </summary>
        private void scheduler(DataGridView myDGV)
        {
            // Snapshot of the shared launch counter. If schedulerLauncherInt changes while this
            // scan is running, the check at the top of each row ends this scan before it acts on
            // any further rows.
            int startLauncherInt = schedulerLauncherInt;
            // One clock reading serves the whole scan, so every row is compared against the same
            // minute even when the blocking pings below make the scan run past it.
            DateTime scanTime = DateTime.Now;
            // Same pattern the time cells are written in, so a one-off task matches by plain
            // string equality: a cell holding today's weekday, date and 14:30 matches only while
            // this reading shows 14:30.
            string currentMinute = scanTime.ToString("dddd - MM/dd/yy - HH:mm");
            foreach (DataGridViewRow row in myDGV.Rows)
            {
                Boolean performAction = false;
                if (startLauncherInt != schedulerLauncherInt)
                {
                    return;
                }
                // Rows hidden in the grid are skipped entirely, so hiding a host also suspends its
                // schedule.
                if (row.Visible)
                {
                    // All three cells must be non-null for the row to be considered; an empty
                    // string or a single space in the time cell is treated as no schedule just
                    // below.
                    if ((myDGV[ScheduledTaskActionColumn, row.Index].Value != null) && (myDGV[ScheduledTaskTimeColumn, row.Index].Value != null) && (myDGV[taskRecurrenceColumn, row.Index].Value != null))
                    {
                        String taskActioToDo = (myDGV[ScheduledTaskActionColumn, row.Index].Value).ToString();
                        String taskTimeToDo = (myDGV[ScheduledTaskTimeColumn, row.Index].Value).ToString();
                        String taskRecurrenceToDo = (myDGV[taskRecurrenceColumn, row.Index].Value).ToString();
                        if ((taskTimeToDo != "") && (taskTimeToDo != " "))
                        {
                            DateTime taskTime = new DateTime();
                            // ParseExact throws FormatException when the text does not follow the
                            // pattern, for example a time typed by hand with seconds, and no catch
                            // surrounds it here, so the exception leaves the scan. The null
                            // provider means the current culture's weekday names and date
                            // separator are used, the same culture the stored strings were
                            // formatted with.
                            taskTime = DateTime.ParseExact(taskTimeToDo, "dddd - MM/dd/yy - HH:mm", null);
                            // One-off rows fire only when the whole stored text equals the current
                            // minute. Afterwards the value is left as it is and the cell is drawn
                            // gray italic to mark it as run.
                            if ((taskRecurrenceToDo == "None") && (taskTimeToDo == currentMinute))
                            {
                                // performAction only records that the row is due; which action
                                // runs is decided later from the action text, after every
                                // recurrence rule has been checked.
                                performAction = true;
                                dataGridView1[ScheduledTaskTimeColumn, row.Index].Style.ForeColor = Color.Gray;
                                // A new italic Font is built from the grid's default font each
                                // time a one-off row fires.
                                Font f = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Italic);
                                dataGridView1[ScheduledTaskTimeColumn, row.Index].Style.Font = f;
                            }
                            // Daily rows compare only hour and minute, but also require the stored
                            // time to have been reached, so a row stored for 08:00 tomorrow does
                            // not fire at 08:00 today. When it fires at 08:00, the cell becomes
                            // the scan time plus one day, at 08:00.
                            if (taskRecurrenceToDo == "Daily")
                            {
                                String currentHourMinute = scanTime.ToString("HH:mm");
                                String taskHourMinute = taskTime.ToString("HH:mm");
                                // scanTime carries seconds while taskTime sits on a whole minute,
                                // so within the due minute of the stored day the scan compares
                                // equal or later, and any earlier stored day also passes.
                                if ((DateTime.Compare(scanTime, taskTime) >= 0) && (taskHourMinute == currentHourMinute))
                                {
                                    performAction = true;
                                    // The next run is derived from the scan time, not from the
                                    // stored one, so a stored time several days in the past jumps
                                    // straight to tomorrow instead of catching up day by day.
                                    DateTime taskTimeDateAndActionsAdvanced = scanTime.AddDays(1);
                                    // The format drops seconds, so the stored time stays on the
                                    // minute boundary of the scan.
                                    String rescheduledTaskTime = taskTimeDateAndActionsAdvanced.ToString("dddd - MM/dd/yy - HH:mm");
                                    dataGridView1[ScheduledTaskTimeColumn, row.Index].Value = rescheduledTaskTime;
                                }
                            }
                            // Weekly rows match on weekday name plus hour and minute, so a row
                            // stored for Friday 22:00 fires on that Friday or any later one at
                            // 22:00 and is then moved seven days past the scan.
                            if (taskRecurrenceToDo == "Weekly")
                            {
                                String currentDayHourMinute = scanTime.ToString("dddd HH:mm");
                                String taskDayHourMinute = taskTime.ToString("dddd HH:mm");
                                if ((DateTime.Compare(scanTime, taskTime) >= 0) && (taskDayHourMinute == currentDayHourMinute))
                                {
                                    performAction = true;
                                    DateTime taskTimeDateAndActionsAdvanced = scanTime.AddDays(7);
                                    String rescheduledTaskTime = taskTimeDateAndActionsAdvanced.ToString("dddd - MM/dd/yy - HH:mm");
                                    dataGridView1[ScheduledTaskTimeColumn, row.Index].Value = rescheduledTaskTime;
                                }
                            }
                            //Monthly only advances by one month, not by the # of days in that month.
                            if (taskRecurrenceToDo == "Monthly")
                            {
                                // Monthly rows match on day of month plus hour and minute; a row
                                // stored for the 31st can fire only in months that have a 31st.
                                String currentDayHourMinute = scanTime.ToString("dd HH:mm");
                                String taskDayHourMinute = taskTime.ToString("dd HH:mm");
                                if ((DateTime.Compare(scanTime, taskTime) >= 0) && (taskDayHourMinute == currentDayHourMinute))
                                {
                                    performAction = true;
                                    String currentMonth = scanTime.ToString("MM");
                                    String nextMonth = "";
                                    // The month number is advanced by text. The year is scanTime's, or the
                                    // next one in the December-to-"01" case.
                                    switch (currentMonth)
                                    {
                                        case "01":
                                            nextMonth = "02";
                                            break;
                                        case "02":
                                            nextMonth = "03";
                                            break;
                                        case "03":
                                            nextMonth = "04";
                                            break;
                                        case "04":
                                            nextMonth = "05";
                                            break;
                                        case "05":
                                            nextMonth = "06";
                                            break;
                                        case "06":
                                            nextMonth = "07";
                                            break;
                                        case "07":
                                            nextMonth = "08";
                                            break;
                                        case "08":
                                            nextMonth = "09";
                                            break;
                                        case "09":
                                            nextMonth = "10";
                                            break;
                                        case "10":
                                            nextMonth = "11";
                                            break;
                                        case "11":
                                            nextMonth = "12";
                                            break;
                                        case "12":
                                            nextMonth = "01";
                                            break;
                                    }
                                    String currentDay = scanTime.ToString("dd");
                                    // Only the December case rolls the two-digit year forward,
                                    // pairing with the "12" to "01" wrap above; every other month
                                    // keeps the year of scanTime.
                                    String currentYear = (currentMonth == "12" ? scanTime.AddYears(1) : scanTime).ToString("yy");
                                    String currentHour = scanTime.ToString("HH");
                                    String currentMinuteForAdvancingMonth = scanTime.ToString("mm");
                                    DateTime dateAdvancedToNextMonth = new DateTime();
                                    // Builds text such as 02/15/yy - 09:30 from the next month
                                    // number and the scan's day, hour and minute. The pattern has
                                    // no weekday, so parsing mainly checks that the day exists in
                                    // that month.
                                    String taskTimeToBeAdvancedToNextMonth = (nextMonth + "/" + currentDay + "/" + currentYear + " - " + currentHour + ":" + currentMinuteForAdvancingMonth);
                                    // When the day does not exist in the next month, for example
                                    // day 31 followed by a 30-day month, TryParseExact fails and
                                    // AddMonths(1) is used instead, which lands on that month's
                                    // last day, here day 30. Later Monthly matches then use that
                                    // shorter day.
                                    if (!DateTime.TryParseExact(taskTimeToBeAdvancedToNextMonth, "MM/dd/yy - HH:mm", null, DateTimeStyles.None, out dateAdvancedToNextMonth))
                                    {
                                        dateAdvancedToNextMonth = scanTime.AddMonths(1);
                                    }
                                    // Written back in the full weekday pattern so the next scan's
                                    // ParseExact can read it.
                                    taskTimeToBeAdvancedToNextMonth = dateAdvancedToNextMonth.ToString("dddd - MM/dd/yy - HH:mm");
                                    dataGridView1[ScheduledTaskTimeColumn, row.Index].Value = taskTimeToBeAdvancedToNextMonth;
                                }
                            }
                            // Each cell below is read with ToString on its Value, so a due row
                            // needs non-null host, credential, command, patch and job-queue cells;
                            // a null one throws NullReferenceException before any action starts.
                            if (performAction)
                            {
                                // The host comes from myDGV while the remaining settings are read
                                // from dataGridView1 at the same row index.
                                String hostName = myDGV[HostColumn, row.Index].Value.ToString();
                                String logonUser = dataGridView1[usernameColumn, row.Index].Value.ToString();
                                String logonPass = dataGridView1[passwordColumn, row.Index].Value.ToString();
                                String logonDomain = dataGridView1[domainColumn, row.Index].Value.ToString();
                                String customPsExecCommand = dataGridView1[customPsExecColumn, row.Index].Value.ToString();
                                String localProcessCommand = dataGridView1[localProcessColumn, row.Index].Value.ToString();
                                String customPatchFolder = dataGridView1[customPatchColumn, row.Index].Value.ToString();
                                String customPatchInstaller = dataGridView1[customPatchInstallerColumn, row.Index].Value.ToString();
                                // The job queue cell holds one job per line. Splitting on the
                                // newline character alone leaves any carriage return at the end of
                                // an entry for executeJobQueue to receive.
                                String[] jobQueue = (dataGridView1[jobQueueColumn, row.Index].Value.ToString()).Split('\n');

                                // Most cases build a delegate over one worker method and start it
                                // with BeginInvoke with no callback or state, so the worker runs
                                // on a thread-pool thread, its result and exceptions are never
                                // collected here, and the scan moves on to the next row at once.
                                switch (taskActioToDo)
                                {
                                    // The seven WSUS cases all call WSUSInstallDownloadedUpdates
                                    // with the same script name and differ only in the mode string
                                    // ("0", "1" or "2") and the two booleans. The first boolean is
                                    // true only in the reboot-if-required cases and the second
                                    // only in the shutdown cases.
                                    case "WSUS - download available updates":
                                        string downloadLocalPatchScript = "BatchPatchWUA.exe";
                                        WSUSInstallationDelegate wsusAsyncDownload = new WSUSInstallationDelegate(WSUSInstallDownloadedUpdates);
                                        string downloadStringWSUS = "0";
                                        wsusAsyncDownload.BeginInvoke(hostName, row.Index, downloadLocalPatchScript, downloadStringWSUS, false, false, logonUser, logonPass, logonDomain, null, null);
                                        break;
                                    case "WSUS - install downloaded updates":
                                        string installLocalPatchScript = "BatchPatchWUA.exe";
                                        WSUSInstallationDelegate wsusAsyncInstall = new WSUSInstallationDelegate(WSUSInstallDownloadedUpdates);
                                        string installStringWSUS = "1";
                                        wsusAsyncInstall.BeginInvoke(hostName, row.Index, installLocalPatchScript, installStringWSUS, false, false, logonUser, logonPass, logonDomain, null, null);
                                        break;
                                    case "WSUS - install downloaded updates + reboot if required":
                                        string installReqLocalPatchScript = "BatchPatchWUA.exe";
                                        WSUSInstallationDelegate wsusAsyncInstallReq = new WSUSInstallationDelegate(WSUSInstallDownloadedUpdates);
                                        string installReqStringWSUS = "1";
                                        wsusAsyncInstallReq.BeginInvoke(hostName, row.Index, installReqLocalPatchScript, installReqStringWSUS, true, false, logonUser, logonPass, logonDomain, null, null);
                                        break;
                                    case "WSUS - download and install updates":
                                        string searchDownloadInstallPatchScript = "BatchPatchWUA.exe";
                                        WSUSInstallationDelegate wsusAsyncSearchDownloadInstallLocal = new WSUSInstallationDelegate(WSUSInstallDownloadedUpdates);
                                        string searchDownloadInstallString = "2";
                                        wsusAsyncSearchDownloadInstallLocal.BeginInvoke(hostName, row.Index, searchDownloadInstallPatchScript, searchDownloadInstallString, false, false, logonUser, logonPass, logonDomain, null, null);
                                        break;
                                    case "WSUS - download and install updates + reboot if required":
                                        string downloadInstallRebootPatchScript = "BatchPatchWUA.exe";
                                        WSUSInstallationDelegate wsusDownloadInstallRebootAsync = new WSUSInstallationDelegate(WSUSInstallDownloadedUpdates);
                                        string downloadInstallRebootStringWSUS = "2";
                                        wsusDownloadInstallRebootAsync.BeginInvoke(hostName, row.Index, downloadInstallRebootPatchScript, downloadInstallRebootStringWSUS, true, false, logonUser, logonPass, logonDomain, null, null);
                                        break;
                                    case "WSUS - install downloaded updates + shutdown":
                                        string localPatchScript1sd = "BatchPatchWUA.exe";
                                        WSUSInstallationDelegate wsusAsync1sd = new WSUSInstallationDelegate(WSUSInstallDownloadedUpdates);
                                        string stringWSUS1sd = "1";
                                        wsusAsync1sd.BeginInvoke(hostName, row.Index, localPatchScript1sd, stringWSUS1sd, false, true, logonUser, logonPass, logonDomain, null, null);
                                        break;
                                    case "WSUS - download and install updates + shutdown":
                                        string localPatchScript2sd = "BatchPatchWUA.exe";
                                        WSUSInstallationDelegate wsusAsync2sd = new WSUSInstallationDelegate(WSUSInstallDownloadedUpdates);
                                        string stringWSUS2sd = "2";
                                        wsusAsync2sd.BeginInvoke(hostName, row.Index, localPatchScript2sd, stringWSUS2sd, false, true, logonUser, logonPass, logonDomain, null, null);
                                        break;
                                    // The six reboot and shutdown cases share one shape: a
                                    // synchronous ping of the row through Invoke, then the
                                    // matching WMI worker started in the background with the row's
                                    // host and credentials.
                                    case "Reboot (normal)":
                                        //object supplied to pingSingleRowDelegater must be Int32 (index), because we look up row in delegater using Row.Index, and it's the only Int32 property in DGV.
                                        pingSingleRowDelegate p1 = new pingSingleRowDelegate(pingSingleRow);
                                        object[] objArray1 = new object[1];
                                        objArray1[0] = row.Index;
                                        Invoke(p1, objArray1); //this operation takes time (can be up to 5s, ping timeout)
                                        // Invoke waits for pingSingleRow to return, so the ping
                                        // has finished before the reboot worker is started.
                                        RemoteRebootDelegate remoteRebootAsync = new RemoteRebootDelegate(RemoteRebootWMI);
                                        remoteRebootAsync.BeginInvoke(hostName, row.Index, logonUser, logonPass, logonDomain, null, null);
                                        break;
                                    case "Reboot (force, if required)":
                                        //object supplied to pingSingleRowDelegater must be Int32 (index), because we look up row in delegater using Row.Index, and it's the only Int32 property in DGV.
                                        pingSingleRowDelegate p2 = new pingSingleRowDelegate(pingSingleRow);
                                        object[] objArray2 = new object[1];
                                        objArray2[0] = row.Index;
                                        Invoke(p2, objArray2); //this operation takes time (can be up to 5s, ping timeout)
                                        RemoteRebootDelegate remoteRebootAsyncForceIfRequired = new RemoteRebootDelegate(RemoteRebootWMIForceIfRequired);
                                        remoteRebootAsyncForceIfRequired.BeginInvoke(hostName, row.Index, logonUser, logonPass, logonDomain, null, null);
                                        break;
                                    case "Reboot (force always)":
                                        //object supplied to pingSingleRowDelegater must be Int32 (index), because we look up row in delegater using Row.Index, and it's the only Int32 property in DGV.
                                        pingSingleRowDelegate p3 = new pingSingleRowDelegate(pingSingleRow);
                                        object[] objArray3 = new object[1];
                                        objArray3[0] = row.Index;
                                        Invoke(p3, objArray3); //this operation takes time (can be up to 5s, ping timeout)
                                        RemoteRebootDelegate remoteRebootAsyncForce = new RemoteRebootDelegate(RemoteRebootWMIForce);
                                        remoteRebootAsyncForce.BeginInvoke(hostName, row.Index, logonUser, logonPass, logonDomain, null, null);
                                        break;
                                    case "Shutdown (normal)":
                                        //object supplied to pingSingleRowDelegater must be Int32 (index), because we look up row in delegater using Row.Index, and it's the only Int32 property in DGV.
                                        pingSingleRowDelegate p4 = new pingSingleRowDelegate(pingSingleRow);
                                        object[] objArray4 = new object[1];
                                        objArray4[0] = row.Index;
                                        Invoke(p4, objArray4); //this operation takes time (can be up to 5s, ping timeout)
                                        RemoteRebootDelegate remoteShutdownAsync1 = new RemoteRebootDelegate(RemoteShutdownWMI);
                                        remoteShutdownAsync1.BeginInvoke(hostName, row.Index, logonUser, logonPass, logonDomain, null, null);
                                        break;
                                    case "Shutdown (force, if required)":
                                        //object supplied to pingSingleRowDelegater must be Int32 (index), because we look up row in delegater using Row.Index, and it's the only Int32 property in DGV.
                                        pingSingleRowDelegate p5 = new pingSingleRowDelegate(pingSingleRow);
                                        object[] objArray5 = new object[1];
                                        objArray5[0] = row.Index;
                                        Invoke(p5, objArray5); //this operation takes time (can be up to 5s, ping timeout)
                                        RemoteRebootDelegate remoteShutdownAsyncForceIfRequired = new RemoteRebootDelegate(RemoteShutdownWMIForceIfRequired);
                                        remoteShutdownAsyncForceIfRequired.BeginInvoke(hostName, row.Index, logonUser, logonPass, logonDomain, null, null);
                                        break;
                                    case "Shutdown (force always)":
                                        //object supplied to pingSingleRowDelegater must be Int32 (index), because we look up row in delegater using Row.Index, and it's the only Int32 property in DGV.
                                        pingSingleRowDelegate p6 = new pingSingleRowDelegate(pingSingleRow);
                                        object[] objArray6 = new object[1];
                                        objArray6[0] = row.Index;
                                        Invoke(p6, objArray6); //this operation takes time (can be up to 5s, ping timeout)
                                        RemoteRebootDelegate remoteShutdownAsync2 = new RemoteRebootDelegate(RemoteShutdownWMIForce);
                                        remoteShutdownAsync2.BeginInvoke(hostName, row.Index, logonUser, logonPass, logonDomain, null, null);
                                        break;
                                    // Wake On LAN runs inline rather than through BeginInvoke, and
                                    // any exception from reading cells or from wakeOnLan is
                                    // swallowed, so one bad row does not stop the scan.
                                    case "Wake On LAN":
                                        try
                                        {
                                            string wolMac;
                                            // A MAC cell that is null, empty or a single space
                                            // falls back to the host cell's text, which is then
                                            // passed to wakeOnLan as the MAC.
                                            if ((dataGridView1[macAddressColumn, row.Index].Value != null) && (Convert.ToString(dataGridView1[macAddressColumn, row.Index].Value) != "") && (Convert.ToString(dataGridView1[macAddressColumn, row.Index].Value) != " "))
                                            {
                                                wolMac = dataGridView1[macAddressColumn, row.Index].Value.ToString();
                                            }
                                            else
                                            {
                                                wolMac = Convert.ToString(dataGridView1[HostColumn, row.Index].Value);
                                            }
                                            string wolIp;
                                            // The same blank rule applies to the
                                            // broadcast-and-port cell, with the fixed default
                                            // below used when it is blank.
                                            if ((dataGridView1[wakeOnLanBroadcastAndPortColumn, row.Index].Value != null) && (Convert.ToString(dataGridView1[wakeOnLanBroadcastAndPortColumn, row.Index].Value) != "") && (Convert.ToString(dataGridView1[wakeOnLanBroadcastAndPortColumn, row.Index].Value) != " "))
                                            {
                                                wolIp = dataGridView1[wakeOnLanBroadcastAndPortColumn, row.Index].Value.ToString();
                                            }
                                            else
                                            {
                                                wolIp = "255.255.255.255:7";
                                            }
                                            wakeOnLan(wolMac, wolIp, (row.Index));
                                        }
                                        catch (Exception)
                                        {}
                                        break;
                                    // Both execute cases use the same delegate type: the custom
                                    // command goes to executeCustomPsExecCommand and the local
                                    // command to executeLocalProcess, with identical argument
                                    // order.
                                    case "Execute custom psexec command":
                                        executeCustomPsExecCommandDelegate executeCommandJobAsyncPsExec = new executeCustomPsExecCommandDelegate(executeCustomPsExecCommand); 
                                        // Argument order is host, command, user, password, domain
                                        // and row index, followed by the BeginInvoke callback and
                                        // state, both null.
                                        executeCommandJobAsyncPsExec.BeginInvoke(hostName, customPsExecCommand, logonUser, logonPass, logonDomain, row.Index, null, null);
                                        break;
                                    case "Execute local command":
                                        executeCustomPsExecCommandDelegate executeCommandJobAsyncLP = new executeCustomPsExecCommandDelegate(executeLocalProcess);
                                        executeCommandJobAsyncLP.BeginInvoke(hostName, localProcessCommand, logonUser, logonPass, logonDomain, row.Index, null, null);
                                        break;
                                    case "Execute patch deployment":
                                        executePatchInstallationDelegate executePatchInstallationAsync = new executePatchInstallationDelegate(executePatchInstallation);
                                        // The installer comes before the folder in this call, the
                                        // reverse of the order in which the two are read from the
                                        // grid above.
                                        executePatchInstallationAsync.BeginInvoke(hostName, customPatchInstaller, customPatchFolder, logonUser, logonPass, logonDomain, row.Index, null, null);
                                        break;
                                    // The job queue receives every per-row setting at once,
                                    // including the split queue lines, so each step type in the
                                    // queue has the values it needs for this host.
                                    case "Execute job queue":
                                        jobQueueLauncherDelegate jobQueueAsync = new jobQueueLauncherDelegate(executeJobQueue);
                                        jobQueueAsync.BeginInvoke(hostName, row.Index, logonUser, logonPass, logonDomain, localProcessCommand, customPsExecCommand, customPatchFolder, customPatchInstaller, jobQueue, null, null);
                                        break;
                                    // The two wuauclt cases reuse the custom psexec path with a
                                    // fixed argument string in place of the row's own command
                                    // cell.
                                    case "WSUS - wuauclt.exe /resetauthorization /detectnow":
                                        string wuauclt_resetauthorization = "-s wuauclt.exe /resetauthorization /detectnow";
                                        executeCustomPsExecCommandDelegate wusclt1 = new executeCustomPsExecCommandDelegate(executeCustomPsExecCommand);
                                        wusclt1.BeginInvoke(hostName, wuauclt_resetauthorization, logonUser, logonPass, logonDomain, row.Index, null, null);
                                        break;
                                    case "WSUS - wuauclt.exe /reportnow":
                                        string wuauclt_reportnow = "-s wuauclt.exe /reportnow";
                                        executeCustomPsExecCommandDelegate wusclt2 = new executeCustomPsExecCommandDelegate(executeCustomPsExecCommand);
                                        wusclt2.BeginInvoke(hostName, wuauclt_reportnow, logonUser, logonPass, logonDomain, row.Index, null, null);
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }
        private void wSUSViewWindowsWSUSLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wSUSViewBatchPatchLogClick();
        }
        private void wSUSViewWindowsLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wSUSViewWindowsLogClick();
        }
        /// <summary>
        /// Sets each formatted cell's tooltip to the text of its stored value, so values cut off by
        /// the column width can be read by hovering. When the value being formatted is null, the
        /// cell keeps its previous tooltip.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value != null)
            {
                DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            }
        }
        private void linkLabelPurchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = "http://www.vendor.example";
            // Process.Start hands the web address to the shell, which opens it in the default
            // browser.
            System.Diagnostics.Process.Start(url);
        }
        /// <summary>
        /// Minimising hides the window only when minToSystemTrayAsDefaultLeftClick is set. The tray
        /// icon shown is notifyIcon2 while the scheduler is enabled and notifyIcon1 otherwise, so
        /// the icon tells the two states apart.
        /// </summary>
        private void Form_Main_Resize(object sender, EventArgs e)
        {
            if ((minToSystemTrayAsDefaultLeftClick) && (FormWindowState.Minimized == this.WindowState))
            {
                Hide(); 
                if (schedulerIsEnabledBool)
                {
                    notifyIcon2.Visible = true; //show in the task bar
                    // A title shorter than 64 characters is copied whole; a 70-character title
                    // keeps only its first 63.
                    if (this.Text.Length < 64)
                    {
                        notifyIcon2.Text = this.Text;
                    }
                    else
                    {
                        notifyIcon2.Text = this.Text.Remove(63); //to avoid error if window text exceeds 64 char
                    }
                }
                else
                {
                    notifyIcon1.Visible = true; //show in the task bar
                    if (this.Text.Length < 64)
                    {
                        notifyIcon1.Text = this.Text;
                    }
                    else
                    {
                        notifyIcon1.Text = this.Text.Remove(63); //to avoid error if window text exceeds 64 char
                    }
                }
            }
        }
        /// <summary>
        /// Restores the window from the tray; this handler clears only notifyIcon1.
        /// </summary>
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            Show();
            this.WindowState = FormWindowState.Normal;
            notifyIcon1.Visible = false; //hide from the task bar
        }
        private void showSchedulerPowerButton_Click(object sender, EventArgs e)
        {
            toggleSchedulerButtonVisibility();
        }
        /// <summary>
        /// Either picture being visible counts as shown. From the shown state both are hidden; from
        /// the hidden state only the picture matching schedulerIsEnabledBool is shown.
        /// </summary>
        public void toggleSchedulerButtonVisibility()
        {
            if (pictureBoxSchedulerEnabled.Visible || pictureBoxSchedulerDisabled.Visible)
            {
                hideSchedulerButton();
            }
            else
            {
                showSchedulerButton();
            }
        }
        /// <summary>
        /// Keeps schedulerButtonIsVisible and the menu check mark in step with the picture boxes.
        /// It shows the enabled or disabled picture but does not hide the other;
        /// hideSchedulerButton hides both.
        /// </summary>
        public void showSchedulerButton()
        {
            schedulerButtonIsVisible = true;
            showSchedulerButtonToolStripMenuItem.CheckState = CheckState.Checked;
            showSchedulerButtonToolStripMenuItem.Checked = true; ;
            if (schedulerIsEnabledBool)
            {
                pictureBoxSchedulerEnabled.Visible = true;
            }
            else
            {
                pictureBoxSchedulerDisabled.Visible = true;
            }
        }
        public void hideSchedulerButton()
        {
            schedulerButtonIsVisible = false;
            pictureBoxSchedulerDisabled.Visible = false;
            pictureBoxSchedulerEnabled.Visible = false;
            showSchedulerButtonToolStripMenuItem.CheckState = CheckState.Unchecked;
            showSchedulerButtonToolStripMenuItem.Checked = false;
        }
        ////////if enum column names are changed, need to change the toggleColumnVisibility parameter or will be wrong column that is toggled - better to nail the exact name in the parameter instead of using the enum.
        private void hostToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each column handler passes the index field named for its column;
            // toggleColumnVisibility flips Visible and then redistributes widths.
            toggleColumnVisibility(HostColumn);
        }
        private void pingReplyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleColumnVisibility(PingReplyColumn);
        }
        private void rebootMessagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleColumnVisibility(RebootMessagesColumn);
        }
        private void wSUSMessagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleColumnVisibility(WSUSLogColumn);
        }
        private void lastBootTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleColumnVisibility(LastBootTimeColumn);
        }
        private void notesToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            toggleColumnVisibility(NotesColumn);
        }
        private void userNameToolStripMenuItem_Click(object sender, EventArgs e)
        {  
            toggleColumnVisibility(usernameColumn);
        }
        private void passwordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleColumnVisibility(passwordColumn);
        }
        private void domainToolStripMenuItem_Click(object sender, EventArgs e)
        {   
            toggleColumnVisibility(domainColumn);
        }
        private void scheduledTaskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleColumnVisibility(ScheduledTaskActionColumn);
        }
        private void scheduledTaskTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleColumnVisibility(ScheduledTaskTimeColumn);
        }
        /// <summary>
        /// Resets every column to a fixed width and gives Fill to the last visible column only, so
        /// spare grid width goes to whichever column is rightmost after a show or hide.
        /// </summary>
        private void setAutoSizeColumnMode()
        {
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }
            //Fill on last column
            DataGridViewColumn lastColumn = dataGridView1.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None);
            // With no visible column, GetLastColumn returns null and no column fills.
            if (lastColumn != null)
            {
                lastColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            // With automatic column sizing on, widths are then refitted to their content after the
            // Fill column is chosen.
            if (autoSizeColumnWidthBool)
            {
                autoSizeColumnWidths();
            }
        }       
        /// <summary>
        /// Takes a column index. Hiding the current last visible column moves Fill to the new last
        /// visible one through the call that follows.
        /// </summary>
        private void toggleColumnVisibility(int columnConst)
        {
            dataGridView1.Columns[columnConst].Visible = !dataGridView1.Columns[columnConst].Visible;
            setAutoSizeColumnMode();
        }
        private void setLogonCredentialsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showCredentialsFormClick();
        }
        /// <summary>
        /// Opens the credentials window only when a row is selected and the row count minus
        /// HiddenHosts is above zero; otherwise the empty-selection message is shown.
        /// </summary>
        private void showCredentialsFormClick()
        {
            if ((dataGridView1.SelectedRows.Count > 0) && (dataGridView1.Rows.Count - HiddenHosts > 0))
            {
                // A closed modeless form is disposed, so it is rebuilt here, while an open one is
                // only focused. The new window is centred on the owner: for an owner at X 100 and
                // width 800 and a window 400 wide, X is 100 + (800 - 400) / 2 = 300, with Y worked
                // the same way from the heights.
                if (credentialsForm == null || credentialsForm.IsDisposed)
                {
                    credentialsForm = new Credentials_Form(this);
                    credentialsForm.StartPosition = FormStartPosition.Manual;
                    credentialsForm.Owner = this;
                    credentialsForm.Location = new System.Drawing.Point(credentialsForm.Owner.Location.X + ((credentialsForm.Owner.Width - credentialsForm.Width) / 2), credentialsForm.Owner.Location.Y + ((credentialsForm.Owner.Height - credentialsForm.Height) / 2));
                    credentialsForm.Show();
                }
                else
                {
                    credentialsForm.Focus();
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }
        private void setLogonCredentialsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            showCredentialsFormClick();
        }
        private void logonAccountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same toggle as toggleColumnVisibility, written out inline for this column and
            // the next two handlers.
            dataGridView1.Columns[logonAccountColumn].Visible = !dataGridView1.Columns[logonAccountColumn].Visible;
            setAutoSizeColumnMode();
        }
        private void sQLServerStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dataGridView1.Columns[SQLStatusColumn].Visible = !dataGridView1.Columns[SQLStatusColumn].Visible;
            setAutoSizeColumnMode();
        }
        private void allMessagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dataGridView1.Columns[AllMessagesColumn].Visible = !dataGridView1.Columns[AllMessagesColumn].Visible;
            setAutoSizeColumnMode();
        }
        private void setRemoteWorkingDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showSettingsForm_Click();
        }
        /// <summary>
        /// Passes the current globalCDriveSpaceWarningThreshold into a new settings window; a
        /// window that is already open keeps the value it was built with.
        /// </summary>
        public void showSettingsForm_Click()
        {
            if (settingsForm == null || settingsForm.IsDisposed)
            {
                settingsForm = new Form_Settings(this, globalCDriveSpaceWarningThreshold);
                settingsForm.StartPosition = FormStartPosition.Manual;
                settingsForm.Owner = this;
                settingsForm.Location = new System.Drawing.Point(settingsForm.Owner.Location.X + ((settingsForm.Owner.Width - settingsForm.Width) / 2), settingsForm.Owner.Location.Y + ((settingsForm.Owner.Height - settingsForm.Height) / 2));
                settingsForm.Show();
            }
            else
            {
                settingsForm.Focus();
            }
        }
        /// <summary>
        /// The interval window is built with rowActionIntervalSecondsGlobal, the per-row wait that
        /// wSUSDownloadUpdatesClickAction multiplies by 1000 before each Sleep.
        /// </summary>
        public void showRowActionIntervalForm_Click()
        {
            if (rowActionIntervalForm == null || rowActionIntervalForm.IsDisposed)
            {
                rowActionIntervalForm = new Form_RowActionInterval(this, rowActionIntervalSecondsGlobal);
                rowActionIntervalForm.StartPosition = FormStartPosition.Manual;
                rowActionIntervalForm.Owner = this;
                rowActionIntervalForm.Location = new System.Drawing.Point(rowActionIntervalForm.Owner.Location.X + ((rowActionIntervalForm.Owner.Width - rowActionIntervalForm.Width) / 2), rowActionIntervalForm.Owner.Location.Y + ((rowActionIntervalForm.Owner.Height - rowActionIntervalForm.Height) / 2));
                rowActionIntervalForm.Show();
            }
            else
            {
                rowActionIntervalForm.Focus();
            }
        }
        /// <summary>
        /// Unlike the other tool windows here, this one is given no owner and is centred on the
        /// screen.
        /// </summary>
        public void showGettingStartedForm()
        {
            if (gettingStartedForm == null || gettingStartedForm.IsDisposed)
            {
                gettingStartedForm = new Form_GettingStarted(this);
                gettingStartedForm.StartPosition = FormStartPosition.CenterScreen;
                gettingStartedForm.Show();
            }
            else
            {
                gettingStartedForm.Focus();
            }
        }
        /// <summary>
        /// The dialog is seeded with customTitleBarText, the value updateTitleBarText stores.
        /// </summary>
        public void customizeTitleBarTextClick()
        {
            if (customizeTitleBarTextForm == null || customizeTitleBarTextForm.IsDisposed)
            {
                customizeTitleBarTextForm = new InputDialog(this, customTitleBarText);
                customizeTitleBarTextForm.StartPosition = FormStartPosition.Manual;
                customizeTitleBarTextForm.Owner = this;
                customizeTitleBarTextForm.Location = new System.Drawing.Point(customizeTitleBarTextForm.Owner.Location.X + ((customizeTitleBarTextForm.Owner.Width - customizeTitleBarTextForm.Width) / 2), customizeTitleBarTextForm.Owner.Location.Y + ((customizeTitleBarTextForm.Owner.Height - customizeTitleBarTextForm.Height) / 2));
                customizeTitleBarTextForm.Show();
            }
            else
            {
                customizeTitleBarTextForm.Focus();
            }
        }
        /// <summary>
        /// The title shows the custom text (or the name of the last imported file) and the number
        /// of hosts on display.
        /// </summary>
        public void updateTitleBarText(string text)
        {
            customTitleBarText = text;
            // With text "Lab", 10 rows and HiddenHosts at 2, the title becomes RemoteRebootX - Lab
            // (8 hosts); an empty text drops the dash and the text.
            this.Text = "RemoteRebootX" + (text != "" ? " - " + text : "") + " (" + (dataGridView1.Rows.Count - HiddenHosts) + " hosts)";
        }
        /// <summary>
        /// The about box reads this: it is the evaluation mode of the licence check.
        /// </summary>
        public bool ExtendedMode { get { return isEval; } }
        /// <summary>
        /// Starts the label-toggling loop on a thread-pool thread; that thread stays busy for as
        /// long as the loop runs.
        /// </summary>
        private void threadToCasuallyEnableAndDisableTheAdForBPBeginInvoke()
        {
            genericClickDelegate d = new genericClickDelegate(threadToCasuallyEnableAndDisableTheAdForBP);
            d.BeginInvoke(null, null);
        }
        /// <summary>
        /// Every 60 seconds the label's visibility is flipped on the UI thread and the link label
        /// is set to match, so the two appear and disappear together. The loop has no exit of its
        /// own; it ends when Invoke throws, and the empty catch absorbs that.
        /// </summary>
        private void threadToCasuallyEnableAndDisableTheAdForBP()
        {
            try
            {
                while (true)
                {
                    Thread.Sleep(60000);
                    this.Invoke((MethodInvoker)delegate { labelBPAd.Visible = !labelBPAd.Visible; linkLabelBPAd.Visible = labelBPAd.Visible; });
                }
            }
            catch (Exception)
            { } //the window is gone
        }
        /// <summary>
        /// In evaluation mode the host-limit message is shown first, then the import runs either
        /// way. The message box is modal, so the file import starts only after it is closed.
        /// </summary>
        private void importHostsFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isEval)
            {
                MessageBox.Show("RemoteRebootX is running in evaluation mode.  No more than " + numberOfHostsAllowedInEvalMode + " hosts can be displayed at once.  To purchase the full version, please visit http://www.vendor.example.", "Evaluation Version!");
            }
            dataGridView1_PopluateFromTextFile();
        }
        /// <summary>
        /// A second menu entry with the same behaviour as the handler above.
        /// </summary>
        private void importHostsFromFileToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (isEval)
            {
                MessageBox.Show("RemoteRebootX is running in evaluation mode.  No more than " + numberOfHostsAllowedInEvalMode + " hosts can be displayed at once.  To purchase the full version, please visit http://www.vendor.example.", "Evaluation Version!");
            }
            dataGridView1_PopluateFromTextFile();
        }
        private void customizeToolbarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showCustomizeToolbarForm_Click();
        }
        /// <summary>
        /// The toolbar window is given toolStrip1 itself rather than a list of button names.
        /// </summary>
        public void showCustomizeToolbarForm_Click()
        {
            if (customizeToolbarForm == null || customizeToolbarForm.IsDisposed)
            {
                customizeToolbarForm = new Form_CustomizeToolstrip(this, toolStrip1);
                customizeToolbarForm.StartPosition = FormStartPosition.Manual;
                customizeToolbarForm.Owner = this;
                customizeToolbarForm.Location = new System.Drawing.Point(customizeToolbarForm.Owner.Location.X + ((customizeToolbarForm.Owner.Width - customizeToolbarForm.Width) / 2), customizeToolbarForm.Owner.Location.Y + ((customizeToolbarForm.Owner.Height - customizeToolbarForm.Height) / 2));
                customizeToolbarForm.Show();
            }
            else
            {
                customizeToolbarForm.Focus();
            }
        }
        /// <summary>
        /// Matching is by HeaderText with exact, case-sensitive equality, so a column whose header
        /// is not in the array is hidden, and columns sharing a header text are shown or hidden
        /// together.
        /// </summary>
        public void setVisibleColumnsOnDataGridView(string[] checkedItemsArray)
        {
            foreach (DataGridViewColumn dgvC in dataGridView1.Columns)
            {
                if (checkedItemsArray.Contains(dgvC.HeaderText))
                {
                    dgvC.Visible = true;
                }
                else
                {
                    dgvC.Visible = false;
                }

            }
            // Runs after every flag is set, so Fill lands on the final last visible column.
            setAutoSizeColumnMode();
            if (autoSizeColumnWidthBool)
            {
                autoSizeColumnWidths();  //This should actually resize the column to fit the text.
            }
            // Window width and height are refitted only when their own flags are set.
            if (autoSizeWindowWidthBool)
            {
                autoSizeWindowWidth();
            }
            if (autoSizeWindowHeightBool)
            {
                autoSizeWindowHeight();
            }
        }
        /// <summary>
        /// The foreach casts each item to ToolStripButton, so toolStrip1 must hold only buttons; a
        /// separator or other item type throws InvalidCastException. Buttons are matched by exact
        /// Text.
        /// </summary>
        public void setVisibleButtonsOnToolStrip(string[] checkedItemsArray)
        {
            foreach (ToolStripButton button in toolStrip1.Items)
            {
                if (checkedItemsArray.Contains(button.Text))
                {
                    button.Visible = true;
                }
                else
                {
                    button.Visible = false;
                }

            }
        }
        /// <summary>
        /// Returns the Text of each button whose Available setting is on, in strip order, the same
        /// kind of names setVisibleButtonsOnToolStrip takes. The same ToolStripButton cast applies
        /// to every item.
        /// </summary>
        public ArrayList getVisibleButtonsOnToolStrip()
        {
            ArrayList visibleButtons = new ArrayList();
            ArrayList hiddenButtons = new ArrayList();
            foreach (ToolStripButton button in toolStrip1.Items)
            {
                // Available is the button's own setting; Visible is also false for a button in the
                // overflow or while the window is hidden in the tray.
                if (button.Available == true)
                {
                    visibleButtons.Add(button.Text);
                    continue;
                }
                else
                {
                    hiddenButtons.Add(button.Text);
                    continue;
                }
            }
            return visibleButtons;
        }
        /// <summary>
        /// Returns the header texts of visible columns in collection order, the names
        /// setVisibleColumnsOnDataGridView matches against.
        /// </summary>
        public ArrayList getVisibleColumnsOnDataGridView()
        {
            ArrayList visibleColumns = new ArrayList();
            ArrayList hiddenColumns = new ArrayList();
            foreach (DataGridViewColumn dgvC in dataGridView1.Columns)
            {
                if (dgvC.Visible == true)
                {
                    visibleColumns.Add(dgvC.HeaderText);
                    continue;
                }
                else
                {
                    hiddenColumns.Add(dgvC.HeaderText);
                    continue;
                }

            }
            return visibleColumns;
        }
        private void shutdownnormalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            shutdownWMIClick();
        }
        private void shutdownforceIfRequiredToolStripMenuItem_Click(object sender, EventArgs e)
        {
            shutdownWMIForceIfRequiredClick();
        }
        private void shutdownforceAlwaysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            shutdownWMIForceClick();
        }
        /// <summary>
        /// Both download menu entries pass the same script name into the background download path.
        /// </summary>
        private void wSUSDownloadUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wSUSDownloadUpdatesClick("BatchPatchWUA.exe");
        }
        /// <summary>
        /// Returns at once; the confirmation box and the per-row work run on a thread-pool thread
        /// started by BeginInvoke.
        /// </summary>
        private void wSUSDownloadUpdatesClick(string script)
        {
            genericClickDelegateForWSUSActions wsusDownloadAsync = new genericClickDelegateForWSUSActions(wSUSDownloadUpdatesClickAction);
            wsusDownloadAsync.BeginInvoke(script, null, null);
        }
        /// <summary>
        /// This runs on a thread-pool thread through BeginInvoke, so the confirmation box and the
        /// per-row sleep do not block the UI thread. The grid is read on its own thread through Invoke.
        /// </summary>
        private void wSUSDownloadUpdatesClickAction(string script)
        {
            // The selection check runs on the UI thread and its boxed result is unboxed here. The
            // confirmation box below is then shown from the pool thread.
            if ((bool)dataGridView1.Invoke(new Func<bool>(() => (dataGridView1.SelectedRows.Count > 0) && (dataGridView1.Rows.Count - HiddenHosts > 0))))
            {
                DialogResult dialogResult = MessageBox.Show("Are you sure you want to download updates on the selected host(s)?", "Confirm WSUS Action",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                {
                    // Cancel or closing the box leaves every host untouched; only OK goes on.
                    if (dialogResult == DialogResult.OK)
                    {
                        int[] rowIndexesArray = null;
                        // Indexes are copied on the UI thread, filling the array from its end, so
                        // it holds the SelectedRows order reversed: rows enumerated as 5, 3, 1
                        // give 1, 3, 5. Working from a copy keeps the list fixed if the selection
                        // changes during the waits.
                        dataGridView1.Invoke(new genericClickDelegate(delegate
                        {
                            rowIndexesArray = new int[dataGridView1.SelectedRows.Count];
                            int SArrayIndex = dataGridView1.SelectedRows.Count;
                            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                            {
                                rowIndexesArray[SArrayIndex - 1] = row.Index;
                                SArrayIndex = SArrayIndex - 1;
                            }
                        }));
                        // Each row is read and started on the UI thread. Because Invoke waits for
                        // the delegate, the lambda sees the current i; a hidden row is skipped but
                        // is still followed by the full interval wait.
                        for (int i = 0; i < rowIndexesArray.Length; i++)
                        {
                            dataGridView1.Invoke(new genericClickDelegate(delegate
                            {
                                if (dataGridView1.Rows[rowIndexesArray[i]].Visible)
                                {
                                    // Host and credential cells are read with ToString, so a null
                                    // in any of them throws inside the delegate; Invoke raises
                                    // that exception again on this pool thread, which ends the
                                    // remaining rows.
                                    string hostName = dataGridView1[HostColumn, rowIndexesArray[i]].Value.ToString();
                                    string logonUser = dataGridView1[usernameColumn, rowIndexesArray[i]].Value.ToString();
                                    string logonPass = dataGridView1[passwordColumn, rowIndexesArray[i]].Value.ToString();
                                    string logonDomain = dataGridView1[domainColumn, rowIndexesArray[i]].Value.ToString();
                                    string downloadString = "0";
                                    WSUSInstallationDelegate del = new WSUSInstallationDelegate(WSUSInstallDownloadedUpdates);
                                    // Mode "0" with both booleans false, the arguments the
                                    // scheduler's download case also passes, but with the script
                                    // name supplied by the caller.
                                    del.BeginInvoke(hostName, rowIndexesArray[i], script, downloadString, false, false, logonUser, logonPass, logonDomain, null, null);
                                }
                            }));
                            // The pause runs on the pool thread after each row, so with an
                            // interval of 5 seconds and four selected rows the hosts start at 0,
                            // 5, 10 and 15 seconds. An interval of 0 starts them back to back.
                            System.Threading.Thread.Sleep(rowActionIntervalSecondsGlobal * 1000); //secs * 1000.
                        }
                    }
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }
        private void customizeVisibleColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            customizeVisibleColumnsClick(Cursor.Position);
        }
        /// <summary>
        /// This window opens at the given screen point, the cursor position from the menu handlers
        /// here, instead of being centred, and it receives the grid's live column collection.
        /// </summary>
        private void customizeVisibleColumnsClick(Point location)
        {
            if (customizeColumnsForm == null || customizeColumnsForm.IsDisposed)
            {
                customizeColumnsForm = new Form_CustomizeColumns(this, this.dataGridView1.Columns);
                customizeColumnsForm.StartPosition = FormStartPosition.Manual;
                customizeColumnsForm.Owner = this;
                customizeColumnsForm.Location = location;
                customizeColumnsForm.Show();
            }
            else
            {
                customizeColumnsForm.Focus();
            }
        }
        private void downloadAvailableUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wSUSDownloadUpdatesClick("BatchPatchWUA.exe");
        }
        /// <summary>
        /// Each update menu entry passes the same script name to its own click method for install,
        /// search-and-install and the reboot variants.
        /// </summary>
        private void installDownloadedUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wSUSInstallUpdatesClick("BatchPatchWUA.exe");
        }
        private void downloadAndInstallUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wSUSSearchDownloadInstallUpdatesClick("BatchPatchWUA.exe");
        }
        private void installDownloadedUpdatesRebootIfRequiredToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wSUSInstallUpdatesRebootIfRequiredClick("BatchPatchWUA.exe");
        }
        private void downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wSUSSearchDownloadInstallUpdatesRebootIfRequiredClick("BatchPatchWUA.exe");
        }
        private void customizeColumnsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            customizeVisibleColumnsClick(Cursor.Position);
        }
        /// <summary>
        /// Any mouse button pressed on the toolbar opens contextMenuStrip4 at the press point,
        /// given in toolbar coordinates.
        /// </summary>
        private void toolStrip1_MouseDown(object sender, MouseEventArgs e)
        {
            contextMenuStrip4.Show(toolStrip1, e.Location);
        }
        private void createmodifyJobQueueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            createModifyJobQueueClick();
        }
        private void createModifyJobQueueClick()
        {
            if ((dataGridView1.SelectedRows.Count > 0) && (dataGridView1.Rows.Count - HiddenHosts > 0))
            {
                // One window at a time, centred on the main window, opened with the queue of the
                // first selected row, for modifying.
                if (jobQueueForm == null || jobQueueForm.IsDisposed)
                {
                    // Convert.ToString turns a null queue cell into an empty string, so a row with
                    // no queue opens an empty editor. SelectedRows[0] is the first entry of the
                    // selection collection, not necessarily the topmost selected row.
                    jobQueueForm = new Form_JobQueue(this, Convert.ToString(dataGridView1[jobQueueColumn, dataGridView1.SelectedRows[0].Index].Value));
                    jobQueueForm.StartPosition = FormStartPosition.Manual;
                    jobQueueForm.Owner = this;
                    jobQueueForm.Location = new Point(jobQueueForm.Owner.Location.X + ((jobQueueForm.Owner.Width - jobQueueForm.Width) / 2), jobQueueForm.Owner.Location.Y + ((jobQueueForm.Owner.Height - jobQueueForm.Height) / 2));
                    jobQueueForm.Show();
                }
                else
                {
                    jobQueueForm.Focus();
                }
            }
            else
            {
                messageBoxSelectionEmpty();
            }
        }
        /// <summary>
        /// Writes one queue text to every selected visible row, first unhiding the queue column
        /// when autoUnHideColumnsBool is set. Hidden selected rows keep their old queue, and with
        /// no selection or no rows left after HiddenHosts is subtracted nothing is written, though
        /// the resize steps still run.
        /// </summary>
        public void updateDataGridView_JobQueueColumn(string jobQueue)
        {
            if (autoUnHideColumnsBool)
            {
                if (!dataGridView1.Columns[jobQueueColumn].Visible)
                {
                    dataGridView1.Columns[jobQueueColumn].Visible = true;
                    setAutoSizeColumnMode();
                }
            }
            if ((dataGridView1.SelectedRows.Count > 0) && (dataGridView1.Rows.Count - HiddenHosts > 0))
            {
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    //ONLY SET VISIBLE ROWS!!
                    if (row.Visible)
                    {
                        dataGridView1[jobQueueColumn, row.Index].Value = jobQueue;
                    }
                }
            }
            // Column widths, then window width and height, are refitted according to their flags,
            // which gives room to a longer queue text.
            if (autoSizeColumnWidthBool)
            {
                autoSizeColumnWidths();  //This should actually resize the column to fit the text.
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
}
