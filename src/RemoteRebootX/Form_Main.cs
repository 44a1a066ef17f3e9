/*
 * Declares the main window's state: native Windows imports for logging on and handling tokens,
 * fixed integer positions for the host grid's columns, the fields for its grid, menus, toolbar and
 * tray controls, and settings plus references to secondary forms. The column constants are the
 * link between code that reads row cells and the order the grid's columns appear in, so both must
 * stay in step. Many menu items share a base name and differ only by a numeric suffix, so one
 * action can be reached from several places. Dispose releases the component container before the
 * base Form cleans up its own handle and child controls.
 */
using System;
using App;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Security.Principal;
using System.Drawing.Drawing2D;



namespace RemoteRebootX
{
    public partial class Form_Main : Form
    {
#region Get External API Calls
        /// <summary>
        /// Binds to the Unicode LogonUserW entry point in advapi32. On success it returns true and
        /// writes a new token handle into phToken; on failure it returns false, and because
        /// SetLastError is true the error code can be read with Marshal.GetLastWin32Error right
        /// after the call. The logon type and provider are plain ints passed straight to Windows. A
        /// token obtained here is owned by the caller and must be released with CloseHandle, or
        /// each call leaks a kernel handle.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool LogonUser(String lpszUsername,
        String lpszDomain, String lpszPassword, int dwLogonType,
        int dwLogonProvider, ref IntPtr phToken);

        /// <summary>
        /// Declared unsafe because Arguments is a raw IntPtr pointer, so the project must allow
        /// unsafe code for this declaration to compile. CharSet.Auto picks the wide-character entry
        /// point on current Windows. The message text comes back through the ref string, and nSize
        /// is passed through unchanged. It does not set SetLastError, so GetLastWin32Error after
        /// this call does not reflect its own failure.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern unsafe int FormatMessage(int dwFlags, ref IntPtr lpSource, int dwMessageId,
            int dwLanguageId, ref String lpBuffer, int nSize, IntPtr* Arguments);

        /// <summary>
        /// Releases a kernel handle, such as a token from LogonUser or DuplicateToken, and returns
        /// false if the handle could not be closed. SetLastError is not set here, so a failure
        /// reason cannot be read reliably afterwards. Each handle should be closed exactly once;
        /// closing it twice can close an unrelated handle that reused the value.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public extern static bool CloseHandle(IntPtr handle);

        /// <summary>
        /// Creates a second token from an existing one at the impersonation level given by the int,
        /// which carries a Win32 SECURITY_IMPERSONATION_LEVEL value. The new handle is written into
        /// DuplicateTokenHandle and is separate from the source, so both must be closed with
        /// CloseHandle. SetLastError is true, so a false return can be explained with
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public extern static bool DuplicateToken(IntPtr ExistingTokenHandle,
            int SECURITY_IMPERSONATION_LEVEL, ref IntPtr DuplicateTokenHandle);
#endregion

#region Set Column Identifiers
        /// <summary>
        /// Cell positions within a grid row, running without gaps from 0 to 27, one for each of the
        /// 28 grid column fields declared below. Reading a row through these constants lands on the
        /// intended column only while the grid holds its columns in exactly this order, so
        /// inserting, removing or reordering a column means renumbering every constant after it.
        /// </summary>
        private const int HostColumn = 0;
        private const int macAddressColumn = 1;
        private const int wakeOnLanBroadcastAndPortColumn = 2;
        private const int PingReplyColumn = 3;
        private const int RebootMessagesColumn = 4;
        private const int WSUSLogColumn = 5;
        /// <summary>
        /// Index 6 belongs to a progress-bar column rather than a text column, so its cell holds
        /// progress data, not message text.
        /// </summary>
        private const int progressBarColumn = 6;
        /// <summary>
        /// A checkbox column; before it is first checked or cleared a new row's cell value can be
        /// null rather than false, so readers should not cast it blindly.
        /// </summary>
        private const int PingCheckBoxColumn = 7;
        private const int LastBootTimeColumn = 8;
        private const int SQLStatusColumn = 9;
        private const int usernameColumn = 10;
        private const int passwordColumn = 11;
        private const int domainColumn = 12;
        private const int logonAccountColumn = 13;
        private const int jobQueueColumn = 14;
        private const int diskSpaceColumn = 15;
        private const int servicesColumn = 16;
        private const int customPatchColumn = 17;
        /// <summary>
        /// Indices 17 to 19 pair with the PatchDeployment, PatchInstallerFile and PatchParamaters
        /// column fields, whose names lack the column prefix used elsewhere.
        /// </summary>
        private const int customPatchInstallerColumn = 18;
        private const int customPatchParametersColumn = 19;
        private const int customPsExecColumn = 20;
        private const int localProcessColumn = 21;
        private const int ScheduledTaskActionColumn = 22;
        private const int ScheduledTaskTimeColumn = 23;
        private const int taskRecurrenceColumn = 24;
        /// <summary>
        /// Index 25 sits apart from the per-action message columns at 4 and 5.
        /// </summary>
        private const int AllMessagesColumn = 25;
        private const int NotesColumn = 26;
        /// <summary>
        /// The last real column; 27 is the highest valid index, so a grid of 28 columns is assumed.
        /// </summary>
        private const int RebootCheckBoxColumn = 27;
        /// <summary>
        /// Both this constant and the next are -1, outside the 0–27 range of data columns, so they
        /// name no data column and cannot be told apart from each other. In DataGridView cell
        /// events, -1 is also the column index reported for the row-header cell, so comparing an
        /// event's column index with these constants matches row-header clicks.
        /// </summary>
        private const int RebootGoButtonColumn = -1;
        private const int PingButtonColumn = -1;
#endregion

        /// <summary>
        /// Container that Dispose releases; it stays null unless something is added to it, which is
        /// why Dispose checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The host grid whose rows are read and written through the column constants above; every
        /// cell access by index depends on its column order.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnHost;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnMACAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnWakeOnLANBroadcastAndPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPingReply;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnRebootMessages;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnWSUSMessages;
        /// <summary>
        /// A DataGridViewProgressColumn instead of a text column; it sits at progressBarColumn,
        /// index 6.
        /// </summary>
        private DataGridViewProgressColumn columnWSUSInstallationProgress;
        /// <summary>
        /// Checkbox column at PingCheckBoxColumn, index 7; the reboot checkbox column further down
        /// sits at index 27.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnPingCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnLastBootTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSQLStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPassword;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDomain;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnLogonAccount;
        /// <summary>
        /// The contextMenuStrip fields numbered 1 to 4 are separate menus, and several actions have
        /// an item in more than one of them, so changing an action's label or handler may need
        /// repeating on each twin item.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem pingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopPingingSelectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getLastBootupTimeToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem importHostsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem removeSelectedHostsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addHostsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem actionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startPingingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopPingingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getLastBootTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem importNotesFromFileToolStripMenuItem1;
        /// <summary>
        /// Public, unlike most controls here, so code outside this class can reach the Help menu
        /// item directly.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTipColorPalette;
        private System.Windows.Forms.ToolTip toolTipDonateButton;
        private System.Windows.Forms.ToolTip toolAuthentication;
        private System.Windows.Forms.ToolStripMenuItem importStateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem autostopPingingAfterRebootToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem wakeOnLANrequiresMACToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem wakeOnLANrequiresMACToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.ToolStripMenuItem licenseInfoToolStripMenuItem;
        /// <summary>
        /// Also public, so other classes can change this link label.
        /// </summary>
        public System.Windows.Forms.LinkLabel linkLabelPurchase;
        private System.Windows.Forms.PictureBox pictureBoxSchedulerDisabled;
        private System.Windows.Forms.PictureBox pictureBoxSchedulerEnabled;
        private System.Windows.Forms.ToolTip toolTipSchedulerPower;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Two NotifyIcon fields exist, notifyIcon1 and notifyIcon2; each shows its own tray icon
        /// while visible, so both need hiding or disposing when the window closes.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeRowColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showSchedulerButtonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setLogonCredentialsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setLogonCredentialsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem getSQLServerStatusToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem getSQLServerStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setRemoteWorkingDirectoryToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripMenuItem autostopPingingAfterRebootToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addHostsFromFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addHostsFromFileToolStripMenuItem1;
        /// <summary>
        /// The toolbar whose buttons follow; several buttons share their action with menu items
        /// declared elsewhere in this list.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton addHoststoolStripButton1;
        private System.Windows.Forms.ToolStripButton startPingingtoolStripButton1;
        private System.Windows.Forms.ToolStripButton stopPingingtoolStripButton3;
        private System.Windows.Forms.ToolStripButton getLastBootTimetoolStripButton4;
        private System.Windows.Forms.ToolStripButton rebootNormaltoolStripButton11;
        private System.Windows.Forms.ToolStripButton rebootForceIfRequiredtoolStripButton12;
        private System.Windows.Forms.ToolStripButton rebootForceAlwaystoolStripButton13;
        private System.Windows.Forms.ToolStripButton createModifyScheduledTasktoolStripButton14;
        private System.Windows.Forms.ToolStripButton setLogonCredentialstoolStripButton15;
        private System.Windows.Forms.ToolStripButton importNotesColumnFromFiletoolStripButton16;
        private System.Windows.Forms.ToolStripButton wakeOnLantoolStripButton17;
        private System.Windows.Forms.ToolStripButton removeRowstoolStripButton18;
        private System.Windows.Forms.ToolStripButton addHostsFromTextFiletoolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem customizeToolbarToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton shutdownNormaltoolStripButton1;
        private System.Windows.Forms.ToolStripButton shutdownForceIfRequiredtoolStripButton2;
        private System.Windows.Forms.ToolStripButton shutdownForceAlwaystoolStripButton3;
        private System.Windows.Forms.ToolStripMenuItem customizeVisibleColumnsToolStripMenuItem;
        private DataGridViewProgressColumn dataGridViewProgressColumn1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem customizeColumnsToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip4;
        private System.Windows.Forms.ToolStripMenuItem customizeToolstripToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.TrackBar trackBar2;
        private System.Windows.Forms.PictureBox pictureBox4;
        /// <summary>
        /// Second DataGridViewProgressColumn, placed at diskSpaceColumn, index 15.
        /// </summary>
        private DataGridViewProgressColumn columnDiskSpace;
        private System.Windows.Forms.ToolStripMenuItem getCDriveSpaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getCDriveSpaceToolStripMenuItem1;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnJobQueue;
        private System.Windows.Forms.ToolStripButton getCDriveSpaceToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem getAutomaticServicesInStoppedStateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getAutomaticServicesInStoppedStateToolStripMenuItem1;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnServices;
        private System.Windows.Forms.ToolStripButton getStoppedAutomaticServicesToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem wSUSToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem downloadAvailableUpdatesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem installDownloadedUpdatesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem downloadAndInstallUpdatesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem installDownloadedUpdatesRebootIfRequiredToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem viewBatchPatchlogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewWindowsUpdateslogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wSUSAlternateMethodNoProgressBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadAvailableUpdatesToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem installDownloadedUpdatesToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem downloadAndInstallUpdatesToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem installDownloadedUpdatesRebootIfRequiredToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator29;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
        private System.Windows.Forms.ToolStripMenuItem rebootToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem rebootnormalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rebootforceIfRequiredToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem rebootforceAlwaysToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shutdownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shutdownnormalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shutdownforceIfRequiredToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shutdownforceAlwaysToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wuaucltexeresetauthorizationdetectnowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem psExeccustomCommandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createmodifyCustomPsExecCommandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem executeCustomPsExecCommandToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem jobQueueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createmodifyJobQueueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem executeJobQueueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wSUSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadAvailableUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem installDownloadedUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadAndInstallUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem installDownloadedUpdatesRebootIfRequiredToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wSUSalternateMethodNoProgressBarToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem downloadAvailableUpdatesToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem installDownloadedUpdatesToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem downloadAndInstallUpdatesToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem installDownloadedUpdatesRebootIfRequiredToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem viewBatchPatchlogToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem viewWindowsUpdatelogToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripMenuItem wuaucltexeresetauthorizationdetectnowToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem rebootToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem rebootnormalToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem rebootforceIfRequiredToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rebootforceAlwaysToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem shutdownToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem shutdownnormalToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem shutdownforceIfRequiredToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem shutdownforceAlwaysToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem psExeccustomCommandToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem createmodifyCustomPsExecCommandToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem executeCustomPsExecCommandToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem jobQueueToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem createmodifyJobQueueToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem executeJobQueueToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem importNotesColumnOrMACsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importNotesColumnForPrepopulatedHostsColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importMACAddressColumnForPrepopulatedHostsColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importNotesOrMACAddressesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importNotesColumnForPrepopulatedHostsColumnToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem importMACAddressColumnForPrepopulatedHostsColumnToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem expandCollapseRowsRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expandCollapseRowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scheduledTasksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createmodifyScheduledTaskToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem clearScheduledTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scheduledTasksToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem createmodifyScheduledTasksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearScheduledTaskToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem localProcessOrCommandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createmodifyCommandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem executeCommandToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripMenuItem localProcesscustomCommandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createmodifyCommandToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem executeCommandToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem customizeTitleBarTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator31;
        private System.Windows.Forms.ToolStripMenuItem updateShutdownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem installDownloadedUpdatesShutdownToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem downloadAndInstallUpdatesShutdownToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem updateShutdownOptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem installDownloadedUpdatesShutdownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadAndInstallUpdatesShutdownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateShutdownToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem installDownloadedUpdatesShutdownToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem downloadAndInstallUpdatesShutdownToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem updateShutdownToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem installDownloadedUpdatesShutdownToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem downloadAndInstallUpdatesShutdownToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator33;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator32;
        /// <summary>
        /// Context menu reserved for the tray icon, separate from the four numbered context menus.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuForSysTrayNotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem retoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.NotifyIcon notifyIcon2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator35;
        private System.Windows.Forms.ToolStripMenuItem remoteDesktopConnectionToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator34;
        private System.Windows.Forms.ToolStripMenuItem remoteDesktopConnectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoteDesktopConnection;
        private System.Windows.Forms.ToolStripMenuItem autologonSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertAutologonRegistryKeysToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator36;
        private System.Windows.Forms.ToolStripMenuItem removeAutologonRegistryKeysToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autologonSettingsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem insertAutologonRegistryKeysToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem removeAutologonRegistryKeysToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator37;
        private System.Windows.Forms.ToolStripMenuItem wuaucltexereportnowToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem wuaucltexereportnowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getMACAddressToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem getMACAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonGetMacAddress;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator39;
        private System.Windows.Forms.ToolStripMenuItem killRemoteBatchPatchProcessToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator38;
        private System.Windows.Forms.ToolStripMenuItem killRemoteBatchPatchProcessToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showGettingStartedWindowToolStripMenuItem;
        /// <summary>
        /// These three column fields match customPatchColumn, customPatchInstallerColumn and
        /// customPatchParametersColumn, indices 17, 18 and 19.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn PatchDeployment;
        private System.Windows.Forms.DataGridViewTextBoxColumn PatchInstallerFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn PatchParamaters;
        private System.Windows.Forms.ToolStripMenuItem customPatchDeploymentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createmodifyPatchInstallationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem executePatchInstallationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator40;
        private System.Windows.Forms.ToolStripMenuItem patchDeploymentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createmodifyPatchDeploymentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem executePatchDeploymentToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator41;
        private System.Windows.Forms.ToolStripMenuItem rowExecutionIntervalToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator43;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator42;
        private System.Windows.Forms.LinkLabel linkLabelBPAd;
        private System.Windows.Forms.Label labelBPAd;
        /// <summary>
        /// Columns at indices 20, 21 and 22, matching customPsExecColumn, localProcessColumn and
        /// ScheduledTaskActionColumn.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn columnCustomPsExec;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnLocalProcess;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnScheduledTask;
        private System.Windows.Forms.ToolStripMenuItem exportStateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportRowsToDelimitedFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportRowsToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnScheduledTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnTaskRecurrence;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnAllMessages;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnNotes;
        /// <summary>
        /// Final grid column, at RebootCheckBoxColumn, index 27.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnRebootCheckBox;
        private System.Windows.Forms.ToolStripMenuItem wakeOnLANrequiresMACToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem modifyBroadcastAddressPortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wakeOnLANrequiresMACToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem modifyBroadcastAddressPortToolStripMenuItem1;



//APT-related variables
public bool isAPTversion = true;
/// <summary>
/// Starts at -999 and is public, so code outside this class can read and change it; its meaning is
/// fixed elsewhere.
/// </summary>
public int RemoteRebootXLicenseType = -999;
//Scheduler-related variables
int schedulerLauncherInt = 0;
/// <summary>
/// The scheduler starts switched off; only code that sets this field turns it on.
/// </summary>
bool schedulerIsEnabledBool = false;
//Other variables
public bool autoSizeWindowHeightBool = false;
public bool allowColumnAutoResizeToShrinkWidth = false;
public bool minToSystemTrayAsDefaultLeftClick = false;
/// <summary>
/// Default row action interval of 30, public so it can be changed from outside this class.
/// </summary>
public int rowActionIntervalSecondsGlobal = 30;
/// <summary>
/// Toggle state that starts false at construction.
/// </summary>
bool RebootToggleState = false;
int pingFormat = 0;
/// <summary>
/// A count that starts at zero; it goes up or down only where code updates it.
/// </summary>
int HiddenHosts = 0;
bool isCreateRandomProgressBars = false;
/// <summary>
/// References to secondary windows, typed as the base Form, so reaching a window's own members
/// needs a cast. As reference fields they all start null, so code must assign one before use or
/// check for null, and a closed and disposed form left in a field can no longer be shown.
/// </summary>
System.Windows.Forms.Form aboutForm;
System.Windows.Forms.Form addHostsForm;
System.Windows.Forms.Form colorPaletteForm;
System.Windows.Forms.Form credentialsForm;
System.Windows.Forms.Form logViewerForm;
System.Windows.Forms.Form taskSchedulerForm;
System.Windows.Forms.Form licenseInfoForm;
System.Windows.Forms.Form accountsForm;
System.Windows.Forms.Form settingsForm;
System.Windows.Forms.Form customizeToolbarForm;
System.Windows.Forms.Form customizeColumnsForm;
System.Windows.Forms.Form jobQueueForm;
System.Windows.Forms.Form customPatchDeploymentForm;
System.Windows.Forms.Form customPsExecForm;
System.Windows.Forms.Form localProcessForm;
System.Windows.Forms.Form customizeTitleBarTextForm;
System.Windows.Forms.Form eulaAcceptedForm;
System.Windows.Forms.Form newBuildAvailableForm;
System.Windows.Forms.Form gettingStartedForm;
System.Windows.Forms.Form autoLogonCredentialsForm;
System.Windows.Forms.Form rowActionIntervalForm;
System.Windows.Forms.Form wakeOnLanBroadcastAddressAndPortForm;
/// <summary>
/// A string that stays null until assigned, so readers should allow for null.
/// </summary>
string buildDateTime;
        /// <summary>
        /// Standard Windows Forms dispose override. disposing is true when called through Dispose()
        /// and false when called from the finalizer; managed objects are released only in the true
        /// case, because during finalization they may already have been finalized themselves.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when no component was placed in it, so the check prevents a
            // NullReferenceException during dispose.
            if (disposing && (components != null))
            {
                // Disposes every component the container holds, which releases resources those
                // components keep open.
                components.Dispose();
            }
            // Called last and always, whatever disposing is, so the Form base releases its window
            // handle and child controls after this class has released its own components.
            base.Dispose(disposing);
        }
    }
}
