using App;

namespace RemoteRebootX
{
    partial class Form_Main
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls declared in Form_Main.cs and wires their events. The grid columns
        /// are added in the order of the column index constants at the top of Form_Main.cs.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.columnHost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnMACAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnWakeOnLANBroadcastAndPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPingReply = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnRebootMessages = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnWSUSMessages = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnWSUSInstallationProgress = new App.DataGridViewProgressColumn();
            this.columnPingCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnLastBootTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSQLStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDomain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnLogonAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopPingingSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getLastBootupTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.importHostsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.removeSelectedHostsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addHostsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startPingingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopPingingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getLastBootTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.importNotesFromFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipColorPalette = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipDonateButton = new System.Windows.Forms.ToolTip(this.components);
            this.toolAuthentication = new System.Windows.Forms.ToolTip(this.components);
            this.importStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.autostopPingingAfterRebootToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.wakeOnLANrequiresMACToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.wakeOnLANrequiresMACToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.licenseInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkLabelPurchase = new System.Windows.Forms.LinkLabel();
            this.pictureBoxSchedulerDisabled = new System.Windows.Forms.PictureBox();
            this.pictureBoxSchedulerEnabled = new System.Windows.Forms.PictureBox();
            this.toolTipSchedulerPower = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeRowColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showSchedulerButtonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setLogonCredentialsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setLogonCredentialsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.getSQLServerStatusToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.getSQLServerStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setRemoteWorkingDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.autostopPingingAfterRebootToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addHostsFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addHostsFromFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.addHoststoolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.startPingingtoolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.stopPingingtoolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.getLastBootTimetoolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.rebootNormaltoolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.rebootForceIfRequiredtoolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.rebootForceAlwaystoolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.createModifyScheduledTasktoolStripButton14 = new System.Windows.Forms.ToolStripButton();
            this.setLogonCredentialstoolStripButton15 = new System.Windows.Forms.ToolStripButton();
            this.importNotesColumnFromFiletoolStripButton16 = new System.Windows.Forms.ToolStripButton();
            this.wakeOnLantoolStripButton17 = new System.Windows.Forms.ToolStripButton();
            this.removeRowstoolStripButton18 = new System.Windows.Forms.ToolStripButton();
            this.addHostsFromTextFiletoolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.customizeToolbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.shutdownNormaltoolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.shutdownForceIfRequiredtoolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.shutdownForceAlwaystoolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.customizeVisibleColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewProgressColumn1 = new App.DataGridViewProgressColumn();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.customizeColumnsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.customizeToolstripToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.trackBar2 = new System.Windows.Forms.TrackBar();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.columnDiskSpace = new App.DataGridViewProgressColumn();
            this.getCDriveSpaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getCDriveSpaceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.columnJobQueue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.getCDriveSpaceToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.getAutomaticServicesInStoppedStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getAutomaticServicesInStoppedStateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.columnServices = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.getStoppedAutomaticServicesToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.wSUSToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAvailableUpdatesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.installDownloadedUpdatesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAndInstallUpdatesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.viewBatchPatchlogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewWindowsUpdateslogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wSUSAlternateMethodNoProgressBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAvailableUpdatesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.installDownloadedUpdatesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAndInstallUpdatesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.rebootToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.rebootnormalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rebootforceIfRequiredToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rebootforceAlwaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shutdownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shutdownnormalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shutdownforceIfRequiredToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shutdownforceAlwaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wuaucltexeresetauthorizationdetectnowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.psExeccustomCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createmodifyCustomPsExecCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executeCustomPsExecCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.jobQueueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createmodifyJobQueueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executeJobQueueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wSUSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAvailableUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installDownloadedUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAndInstallUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wSUSalternateMethodNoProgressBarToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAvailableUpdatesToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.installDownloadedUpdatesToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAndInstallUpdatesToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.viewBatchPatchlogToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.viewWindowsUpdatelogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.wuaucltexeresetauthorizationdetectnowToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rebootToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rebootnormalToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rebootforceIfRequiredToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rebootforceAlwaysToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.shutdownToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.shutdownnormalToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.shutdownforceIfRequiredToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.shutdownforceAlwaysToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.psExeccustomCommandToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.createmodifyCustomPsExecCommandToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.executeCustomPsExecCommandToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.jobQueueToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.createmodifyJobQueueToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.executeJobQueueToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.importNotesColumnOrMACsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importNotesColumnForPrepopulatedHostsColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importMACAddressColumnForPrepopulatedHostsColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importNotesOrMACAddressesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importNotesColumnForPrepopulatedHostsColumnToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.importMACAddressColumnForPrepopulatedHostsColumnToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.expandCollapseRowsRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandCollapseRowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scheduledTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createmodifyScheduledTaskToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.clearScheduledTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scheduledTasksToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.createmodifyScheduledTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearScheduledTaskToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.localProcessOrCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createmodifyCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executeCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.localProcesscustomCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createmodifyCommandToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.executeCommandToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeTitleBarTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.updateShutdownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installDownloadedUpdatesShutdownToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.updateShutdownOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installDownloadedUpdatesShutdownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateShutdownToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.installDownloadedUpdatesShutdownToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.updateShutdownToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.installDownloadedUpdatesShutdownToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuForSysTrayNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.retoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon2 = new System.Windows.Forms.NotifyIcon(this.components);
            this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
            this.remoteDesktopConnectionToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
            this.remoteDesktopConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonRemoteDesktopConnection = new System.Windows.Forms.ToolStripButton();
            this.autologonSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertAutologonRegistryKeysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            this.removeAutologonRegistryKeysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autologonSettingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.insertAutologonRegistryKeysToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAutologonRegistryKeysToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
            this.wuaucltexereportnowToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.wuaucltexereportnowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getMACAddressToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.getMACAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonGetMacAddress = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator39 = new System.Windows.Forms.ToolStripSeparator();
            this.killRemoteBatchPatchProcessToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
            this.killRemoteBatchPatchProcessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showGettingStartedWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PatchDeployment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PatchInstallerFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PatchParamaters = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customPatchDeploymentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createmodifyPatchInstallationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executePatchInstallationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            this.patchDeploymentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createmodifyPatchDeploymentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executePatchDeploymentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator41 = new System.Windows.Forms.ToolStripSeparator();
            this.rowExecutionIntervalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator43 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
            this.linkLabelBPAd = new System.Windows.Forms.LinkLabel();
            this.labelBPAd = new System.Windows.Forms.Label();
            this.columnCustomPsExec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnLocalProcess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnScheduledTask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exportStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportRowsToDelimitedFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportRowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnScheduledTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnTaskRecurrence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnAllMessages = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnRebootCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.wakeOnLANrequiresMACToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyBroadcastAddressPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wakeOnLANrequiresMACToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyBroadcastAddressPortToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.contextMenuStrip4.SuspendLayout();
            this.contextMenuForSysTrayNotifyIcon.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSchedulerEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSchedulerDisabled)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowDrop = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnHost,
            this.columnMACAddress,
            this.columnWakeOnLANBroadcastAndPort,
            this.columnPingReply,
            this.columnRebootMessages,
            this.columnWSUSMessages,
            this.columnWSUSInstallationProgress,
            this.columnPingCheckBox,
            this.columnLastBootTime,
            this.columnSQLStatus,
            this.columnUserName,
            this.columnPassword,
            this.columnDomain,
            this.columnLogonAccount,
            this.columnJobQueue,
            this.columnDiskSpace,
            this.columnServices,
            this.PatchDeployment,
            this.PatchInstallerFile,
            this.PatchParamaters,
            this.columnCustomPsExec,
            this.columnLocalProcess,
            this.columnScheduledTask,
            this.columnScheduledTime,
            this.columnTaskRecurrence,
            this.columnAllMessages,
            this.columnNotes,
            this.columnRebootCheckBox});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(169)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 49);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(760, 347);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView1_ColumnDisplayIndexChanged);
            this.dataGridView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragDrop);
            this.dataGridView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragEnter);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown_1);
            this.dataGridView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDoubleClick);
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            // 
            // columnHost
            // 
            this.columnHost.HeaderText = "Host";
            this.columnHost.Name = "columnHost";
            this.columnHost.MinimumWidth = 100;
            this.columnHost.ReadOnly = true;
            this.columnHost.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // columnMACAddress
            // 
            this.columnMACAddress.HeaderText = "MAC Address";
            this.columnMACAddress.Name = "columnMACAddress";
            this.columnMACAddress.MinimumWidth = 100;
            this.columnMACAddress.ReadOnly = true;
            this.columnMACAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnMACAddress.Visible = false;
            // 
            // columnWakeOnLANBroadcastAndPort
            // 
            this.columnWakeOnLANBroadcastAndPort.HeaderText = "Wake On LAN Broadcast:Port";
            this.columnWakeOnLANBroadcastAndPort.Name = "columnWakeOnLANBroadcastAndPort";
            this.columnWakeOnLANBroadcastAndPort.MinimumWidth = 100;
            this.columnWakeOnLANBroadcastAndPort.ReadOnly = true;
            this.columnWakeOnLANBroadcastAndPort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnWakeOnLANBroadcastAndPort.Visible = false;
            // 
            // columnPingReply
            // 
            this.columnPingReply.HeaderText = "Ping Reply";
            this.columnPingReply.Name = "columnPingReply";
            this.columnPingReply.MinimumWidth = 100;
            this.columnPingReply.ReadOnly = true;
            this.columnPingReply.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnPingReply.Visible = false;
            // 
            // columnRebootMessages
            // 
            this.columnRebootMessages.HeaderText = "Reboot Messages";
            this.columnRebootMessages.Name = "columnRebootMessages";
            this.columnRebootMessages.MinimumWidth = 100;
            this.columnRebootMessages.ReadOnly = true;
            this.columnRebootMessages.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnRebootMessages.Visible = false;
            // 
            // columnWSUSMessages
            // 
            this.columnWSUSMessages.HeaderText = "WSUS Messages";
            this.columnWSUSMessages.Name = "columnWSUSMessages";
            this.columnWSUSMessages.MinimumWidth = 100;
            this.columnWSUSMessages.ReadOnly = true;
            this.columnWSUSMessages.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnWSUSMessages.Visible = false;
            // 
            // columnWSUSInstallationProgress
            // 
            this.columnWSUSInstallationProgress.HeaderText = "WSUS Progress";
            this.columnWSUSInstallationProgress.Name = "columnWSUSInstallationProgress";
            this.columnWSUSInstallationProgress.MinimumWidth = 100;
            this.columnWSUSInstallationProgress.ReadOnly = true;
            this.columnWSUSInstallationProgress.Width = 150;
            this.columnWSUSInstallationProgress.Visible = false;
            // 
            // columnPingCheckBox
            // 
            this.columnPingCheckBox.HeaderText = "Pinging";
            this.columnPingCheckBox.Name = "columnPingCheckBox";
            this.columnPingCheckBox.MinimumWidth = 40;
            this.columnPingCheckBox.ReadOnly = true;
            this.columnPingCheckBox.Visible = false;
            // 
            // columnLastBootTime
            // 
            this.columnLastBootTime.HeaderText = "Last Boot Time";
            this.columnLastBootTime.Name = "columnLastBootTime";
            this.columnLastBootTime.MinimumWidth = 100;
            this.columnLastBootTime.ReadOnly = true;
            this.columnLastBootTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnLastBootTime.Visible = false;
            // 
            // columnSQLStatus
            // 
            this.columnSQLStatus.HeaderText = "SQL Server Status";
            this.columnSQLStatus.Name = "columnSQLStatus";
            this.columnSQLStatus.MinimumWidth = 100;
            this.columnSQLStatus.ReadOnly = true;
            this.columnSQLStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnSQLStatus.Visible = false;
            // 
            // columnUserName
            // 
            this.columnUserName.HeaderText = "User Name";
            this.columnUserName.Name = "columnUserName";
            this.columnUserName.MinimumWidth = 100;
            this.columnUserName.ReadOnly = true;
            this.columnUserName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnUserName.Visible = false;
            // 
            // columnPassword
            // 
            this.columnPassword.HeaderText = "Password";
            this.columnPassword.Name = "columnPassword";
            this.columnPassword.MinimumWidth = 100;
            this.columnPassword.ReadOnly = true;
            this.columnPassword.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnPassword.Visible = false;
            // 
            // columnDomain
            // 
            this.columnDomain.HeaderText = "Domain";
            this.columnDomain.Name = "columnDomain";
            this.columnDomain.MinimumWidth = 100;
            this.columnDomain.ReadOnly = true;
            this.columnDomain.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnDomain.Visible = false;
            // 
            // columnLogonAccount
            // 
            this.columnLogonAccount.HeaderText = "Logon Account";
            this.columnLogonAccount.Name = "columnLogonAccount";
            this.columnLogonAccount.MinimumWidth = 100;
            this.columnLogonAccount.ReadOnly = true;
            this.columnLogonAccount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnLogonAccount.Visible = false;
            // 
            // columnJobQueue
            // 
            this.columnJobQueue.HeaderText = "Job Queue";
            this.columnJobQueue.Name = "columnJobQueue";
            this.columnJobQueue.MinimumWidth = 100;
            this.columnJobQueue.ReadOnly = true;
            this.columnJobQueue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnJobQueue.Visible = false;
            // 
            // columnDiskSpace
            // 
            this.columnDiskSpace.HeaderText = "C: Disk Space";
            this.columnDiskSpace.Name = "columnDiskSpace";
            this.columnDiskSpace.MinimumWidth = 100;
            this.columnDiskSpace.ReadOnly = true;
            this.columnDiskSpace.Width = 150;
            this.columnDiskSpace.Visible = false;
            // 
            // columnServices
            // 
            this.columnServices.HeaderText = "Stopped Automatic Services";
            this.columnServices.Name = "columnServices";
            this.columnServices.MinimumWidth = 100;
            this.columnServices.ReadOnly = true;
            this.columnServices.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnServices.Visible = false;
            // 
            // PatchDeployment
            // 
            this.PatchDeployment.HeaderText = "Patch Deployment";
            this.PatchDeployment.Name = "PatchDeployment";
            this.PatchDeployment.MinimumWidth = 100;
            this.PatchDeployment.ReadOnly = true;
            this.PatchDeployment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PatchDeployment.Visible = false;
            // 
            // PatchInstallerFile
            // 
            this.PatchInstallerFile.HeaderText = "Patch Installer File";
            this.PatchInstallerFile.Name = "PatchInstallerFile";
            this.PatchInstallerFile.MinimumWidth = 100;
            this.PatchInstallerFile.ReadOnly = true;
            this.PatchInstallerFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PatchInstallerFile.Visible = false;
            // 
            // PatchParamaters
            // 
            this.PatchParamaters.HeaderText = "Patch Parameters";
            this.PatchParamaters.Name = "PatchParamaters";
            this.PatchParamaters.MinimumWidth = 100;
            this.PatchParamaters.ReadOnly = true;
            this.PatchParamaters.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PatchParamaters.Visible = false;
            // 
            // columnCustomPsExec
            // 
            this.columnCustomPsExec.HeaderText = "Custom PsExec Command";
            this.columnCustomPsExec.Name = "columnCustomPsExec";
            this.columnCustomPsExec.MinimumWidth = 100;
            this.columnCustomPsExec.ReadOnly = true;
            this.columnCustomPsExec.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnCustomPsExec.Visible = false;
            // 
            // columnLocalProcess
            // 
            this.columnLocalProcess.HeaderText = "Local Process/Command";
            this.columnLocalProcess.Name = "columnLocalProcess";
            this.columnLocalProcess.MinimumWidth = 100;
            this.columnLocalProcess.ReadOnly = true;
            this.columnLocalProcess.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnLocalProcess.Visible = false;
            // 
            // columnScheduledTask
            // 
            this.columnScheduledTask.HeaderText = "Scheduled Task";
            this.columnScheduledTask.Name = "columnScheduledTask";
            this.columnScheduledTask.MinimumWidth = 100;
            this.columnScheduledTask.ReadOnly = true;
            this.columnScheduledTask.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnScheduledTask.Visible = false;
            // 
            // columnScheduledTime
            // 
            this.columnScheduledTime.HeaderText = "Scheduled Time";
            this.columnScheduledTime.Name = "columnScheduledTime";
            this.columnScheduledTime.MinimumWidth = 100;
            this.columnScheduledTime.ReadOnly = true;
            this.columnScheduledTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnScheduledTime.Visible = false;
            // 
            // columnTaskRecurrence
            // 
            this.columnTaskRecurrence.HeaderText = "Task Recurrence";
            this.columnTaskRecurrence.Name = "columnTaskRecurrence";
            this.columnTaskRecurrence.MinimumWidth = 100;
            this.columnTaskRecurrence.ReadOnly = true;
            this.columnTaskRecurrence.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnTaskRecurrence.Visible = false;
            // 
            // columnAllMessages
            // 
            this.columnAllMessages.HeaderText = "All Messages";
            this.columnAllMessages.Name = "columnAllMessages";
            this.columnAllMessages.MinimumWidth = 100;
            this.columnAllMessages.ReadOnly = true;
            this.columnAllMessages.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnAllMessages.Visible = false;
            // 
            // columnNotes
            // 
            this.columnNotes.HeaderText = "Notes";
            this.columnNotes.Name = "columnNotes";
            this.columnNotes.MinimumWidth = 100;
            this.columnNotes.ReadOnly = true;
            this.columnNotes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnNotes.Visible = false;
            // 
            // columnRebootCheckBox
            // 
            this.columnRebootCheckBox.HeaderText = "Reboot";
            this.columnRebootCheckBox.Name = "columnRebootCheckBox";
            this.columnRebootCheckBox.MinimumWidth = 40;
            this.columnRebootCheckBox.ReadOnly = true;
            this.columnRebootCheckBox.Visible = false;
            // 
            // dataGridViewProgressColumn1
            // 
            this.dataGridViewProgressColumn1.HeaderText = "Progress";
            this.dataGridViewProgressColumn1.Name = "dataGridViewProgressColumn1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pingToolStripMenuItem,
            this.stopPingingSelectedToolStripMenuItem,
            this.autostopPingingAfterRebootToolStripMenuItem1,
            this.toolStripSeparator18,
            this.getLastBootupTimeToolStripMenuItem,
            this.getMACAddressToolStripMenuItem1,
            this.getCDriveSpaceToolStripMenuItem1,
            this.getAutomaticServicesInStoppedStateToolStripMenuItem1,
            this.getSQLServerStatusToolStripMenuItem1,
            this.toolStripSeparator19,
            this.rebootToolStripMenuItem1,
            this.shutdownToolStripMenuItem1,
            this.toolStripSeparator20,
            this.wSUSToolStripMenuItem1,
            this.toolStripSeparator41,
            this.psExeccustomCommandToolStripMenuItem1,
            this.localProcesscustomCommandToolStripMenuItem,
            this.patchDeploymentToolStripMenuItem,
            this.jobQueueToolStripMenuItem1,
            this.scheduledTasksToolStripMenuItem1,
            this.toolStripSeparator24,
            this.wakeOnLANrequiresMACToolStripMenuItem3,
            this.remoteDesktopConnectionToolStripMenuItem1,
            this.toolStripSeparator25,
            this.setLogonCredentialsToolStripMenuItem1,
            this.toolStripSeparator37,
            this.autologonSettingsToolStripMenuItem1,
            this.toolStripSeparator26,
            this.importNotesOrMACAddressesToolStripMenuItem,
            this.expandCollapseRowsRToolStripMenuItem,
            this.exportRowsToolStripMenuItem,
            this.toolStripSeparator32,
            this.removeSelectedHostsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(251, 704);
            // 
            // pingToolStripMenuItem
            // 
            this.pingToolStripMenuItem.Name = "pingToolStripMenuItem";
            this.pingToolStripMenuItem.Text = "Start pinging";
            this.pingToolStripMenuItem.Click += new System.EventHandler(this.pingToolStripMenuItem_Click);
            // 
            // stopPingingSelectedToolStripMenuItem
            // 
            this.stopPingingSelectedToolStripMenuItem.Name = "stopPingingSelectedToolStripMenuItem";
            this.stopPingingSelectedToolStripMenuItem.Text = "Stop pinging";
            this.stopPingingSelectedToolStripMenuItem.Click += new System.EventHandler(this.stopPingingToolStripMenuItem_Click_1);
            // 
            // autostopPingingAfterRebootToolStripMenuItem1
            // 
            this.autostopPingingAfterRebootToolStripMenuItem1.Checked = true;
            this.autostopPingingAfterRebootToolStripMenuItem1.CheckOnClick = true;
            this.autostopPingingAfterRebootToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autostopPingingAfterRebootToolStripMenuItem1.Name = "autostopPingingAfterRebootToolStripMenuItem1";
            this.autostopPingingAfterRebootToolStripMenuItem1.Text = "Auto-stop pinging after reboot";
            this.autostopPingingAfterRebootToolStripMenuItem1.Click += new System.EventHandler(this.autostopPingingAfterRebootToolStripMenuItem1_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            // 
            // getLastBootupTimeToolStripMenuItem
            // 
            this.getLastBootupTimeToolStripMenuItem.Name = "getLastBootupTimeToolStripMenuItem";
            this.getLastBootupTimeToolStripMenuItem.Text = "Get last boot time";
            this.getLastBootupTimeToolStripMenuItem.Click += new System.EventHandler(this.getLastBootupTimeToolStripMenuItem_Click);
            // 
            // getMACAddressToolStripMenuItem1
            // 
            this.getMACAddressToolStripMenuItem1.Name = "getMACAddressToolStripMenuItem1";
            this.getMACAddressToolStripMenuItem1.Text = "Get MAC address";
            this.getMACAddressToolStripMenuItem1.Click += (s, e) => this.getMacAddressClick();
            // 
            // getCDriveSpaceToolStripMenuItem1
            // 
            this.getCDriveSpaceToolStripMenuItem1.Name = "getCDriveSpaceToolStripMenuItem1";
            this.getCDriveSpaceToolStripMenuItem1.Text = "Get C: drive space";
            this.getCDriveSpaceToolStripMenuItem1.Click += new System.EventHandler(this.getCDriveSpaceToolStripMenuItem_Click);
            // 
            // getAutomaticServicesInStoppedStateToolStripMenuItem1
            // 
            this.getAutomaticServicesInStoppedStateToolStripMenuItem1.Name = "getAutomaticServicesInStoppedStateToolStripMenuItem1";
            this.getAutomaticServicesInStoppedStateToolStripMenuItem1.Text = "Get automatic services in stopped state";
            this.getAutomaticServicesInStoppedStateToolStripMenuItem1.Click += new System.EventHandler(this.getAutomaticServicesInStoppedStateToolStripMenuItem_Click);
            // 
            // getSQLServerStatusToolStripMenuItem1
            // 
            this.getSQLServerStatusToolStripMenuItem1.Name = "getSQLServerStatusToolStripMenuItem1";
            this.getSQLServerStatusToolStripMenuItem1.Text = "Get SQL Server status";
            this.getSQLServerStatusToolStripMenuItem1.Click += new System.EventHandler(this.getSQLStatusToolStripMenuItem_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            // 
            // rebootToolStripMenuItem1
            // 
            this.rebootToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rebootnormalToolStripMenuItem1,
            this.rebootforceIfRequiredToolStripMenuItem,
            this.rebootforceAlwaysToolStripMenuItem1});
            this.rebootToolStripMenuItem1.Name = "rebootToolStripMenuItem1";
            this.rebootToolStripMenuItem1.Text = "Reboot";
            // 
            // rebootnormalToolStripMenuItem1
            // 
            this.rebootnormalToolStripMenuItem1.Name = "rebootnormalToolStripMenuItem1";
            this.rebootnormalToolStripMenuItem1.Text = "Reboot (normal)";
            this.rebootnormalToolStripMenuItem1.Click += new System.EventHandler(this.rebootnormalToolStripMenuItem_Click);
            // 
            // rebootforceIfRequiredToolStripMenuItem
            // 
            this.rebootforceIfRequiredToolStripMenuItem.Name = "rebootforceIfRequiredToolStripMenuItem";
            this.rebootforceIfRequiredToolStripMenuItem.Text = "Reboot (force, if required)";
            this.rebootforceIfRequiredToolStripMenuItem.Click += new System.EventHandler(this.rebootforceIfRequiredToolStripMenuItem_Click);
            // 
            // rebootforceAlwaysToolStripMenuItem1
            // 
            this.rebootforceAlwaysToolStripMenuItem1.Name = "rebootforceAlwaysToolStripMenuItem1";
            this.rebootforceAlwaysToolStripMenuItem1.Text = "Reboot (force always)";
            this.rebootforceAlwaysToolStripMenuItem1.Click += new System.EventHandler(this.rebootforceAlwaysToolStripMenuItem_Click);
            // 
            // shutdownToolStripMenuItem1
            // 
            this.shutdownToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.shutdownnormalToolStripMenuItem1,
            this.shutdownforceIfRequiredToolStripMenuItem1,
            this.shutdownforceAlwaysToolStripMenuItem1});
            this.shutdownToolStripMenuItem1.Name = "shutdownToolStripMenuItem1";
            this.shutdownToolStripMenuItem1.Text = "Shutdown";
            // 
            // shutdownnormalToolStripMenuItem1
            // 
            this.shutdownnormalToolStripMenuItem1.Name = "shutdownnormalToolStripMenuItem1";
            this.shutdownnormalToolStripMenuItem1.Text = "Shutdown (normal)";
            this.shutdownnormalToolStripMenuItem1.Click += new System.EventHandler(this.shutdownnormalToolStripMenuItem_Click_1);
            // 
            // shutdownforceIfRequiredToolStripMenuItem1
            // 
            this.shutdownforceIfRequiredToolStripMenuItem1.Name = "shutdownforceIfRequiredToolStripMenuItem1";
            this.shutdownforceIfRequiredToolStripMenuItem1.Text = "Shutdown (force, if required)";
            this.shutdownforceIfRequiredToolStripMenuItem1.Click += new System.EventHandler(this.shutdownforceIfRequiredToolStripMenuItem_Click);
            // 
            // shutdownforceAlwaysToolStripMenuItem1
            // 
            this.shutdownforceAlwaysToolStripMenuItem1.Name = "shutdownforceAlwaysToolStripMenuItem1";
            this.shutdownforceAlwaysToolStripMenuItem1.Text = "Shutdown (force always)";
            this.shutdownforceAlwaysToolStripMenuItem1.Click += new System.EventHandler(this.shutdownforceAlwaysToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            // 
            // wSUSToolStripMenuItem1
            // 
            this.wSUSToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadAvailableUpdatesToolStripMenuItem1,
            this.installDownloadedUpdatesToolStripMenuItem1,
            this.downloadAndInstallUpdatesToolStripMenuItem1,
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem1,
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem1,
            this.toolStripSeparator30,
            this.updateShutdownToolStripMenuItem,
            this.toolStripSeparator21,
            this.wSUSalternateMethodNoProgressBarToolStripMenuItem1,
            this.toolStripSeparator22,
            this.viewBatchPatchlogToolStripMenuItem1,
            this.viewWindowsUpdatelogToolStripMenuItem,
            this.toolStripSeparator23,
            this.wuaucltexeresetauthorizationdetectnowToolStripMenuItem1,
            this.wuaucltexereportnowToolStripMenuItem1,
            this.toolStripSeparator39,
            this.killRemoteBatchPatchProcessToolStripMenuItem1});
            this.wSUSToolStripMenuItem1.Name = "wSUSToolStripMenuItem1";
            this.wSUSToolStripMenuItem1.Text = "Windows Update";
            // 
            // downloadAvailableUpdatesToolStripMenuItem1
            // 
            this.downloadAvailableUpdatesToolStripMenuItem1.Name = "downloadAvailableUpdatesToolStripMenuItem1";
            this.downloadAvailableUpdatesToolStripMenuItem1.Text = "Download available updates";
            this.downloadAvailableUpdatesToolStripMenuItem1.Click += new System.EventHandler(this.downloadAvailableUpdatesToolStripMenuItem1_Click);
            // 
            // installDownloadedUpdatesToolStripMenuItem1
            // 
            this.installDownloadedUpdatesToolStripMenuItem1.Name = "installDownloadedUpdatesToolStripMenuItem1";
            this.installDownloadedUpdatesToolStripMenuItem1.Text = "Install downloaded updates";
            this.installDownloadedUpdatesToolStripMenuItem1.Click += new System.EventHandler(this.installDownloadedUpdatesToolStripMenuItem1_Click);
            // 
            // downloadAndInstallUpdatesToolStripMenuItem1
            // 
            this.downloadAndInstallUpdatesToolStripMenuItem1.Name = "downloadAndInstallUpdatesToolStripMenuItem1";
            this.downloadAndInstallUpdatesToolStripMenuItem1.Text = "Download and install updates";
            this.downloadAndInstallUpdatesToolStripMenuItem1.Click += new System.EventHandler(this.downloadAndInstallUpdatesToolStripMenuItem1_Click);
            // 
            // installDownloadedUpdatesRebootIfRequiredToolStripMenuItem1
            // 
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem1.Name = "installDownloadedUpdatesRebootIfRequiredToolStripMenuItem1";
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem1.Text = "Install downloaded updates + reboot if required";
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem1.Click += new System.EventHandler(this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem1_Click);
            // 
            // downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem1
            // 
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem1.Name = "downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem1";
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem1.Text = "Download and install updates + reboot if required";
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem1.Click += new System.EventHandler(this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem1_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            // 
            // updateShutdownToolStripMenuItem
            // 
            this.updateShutdownToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.installDownloadedUpdatesShutdownToolStripMenuItem1,
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem1});
            this.updateShutdownToolStripMenuItem.Name = "updateShutdownToolStripMenuItem";
            this.updateShutdownToolStripMenuItem.Text = "Update + shutdown";
            // 
            // installDownloadedUpdatesShutdownToolStripMenuItem1
            // 
            this.installDownloadedUpdatesShutdownToolStripMenuItem1.Name = "installDownloadedUpdatesShutdownToolStripMenuItem1";
            this.installDownloadedUpdatesShutdownToolStripMenuItem1.Text = "Install downloaded updates + shutdown";
            this.installDownloadedUpdatesShutdownToolStripMenuItem1.Click += (s, e) => this.wSUSInstallUpdatesPlusShutdownClick("BatchPatchWUA.exe");
            // 
            // downloadAndInstallUpdatesShutdownToolStripMenuItem1
            // 
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem1.Name = "downloadAndInstallUpdatesShutdownToolStripMenuItem1";
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem1.Text = "Download and install updates + shutdown";
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem1.Click += (s, e) => this.wSUSSearchDownloadInstallUpdatesPlusShutdownClick("BatchPatchWUA.exe");
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            // 
            // wSUSalternateMethodNoProgressBarToolStripMenuItem1
            // 
            this.wSUSalternateMethodNoProgressBarToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadAvailableUpdatesToolStripMenuItem3,
            this.installDownloadedUpdatesToolStripMenuItem3,
            this.downloadAndInstallUpdatesToolStripMenuItem3,
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem3,
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem3,
            this.toolStripSeparator31,
            this.updateShutdownToolStripMenuItem2});
            this.wSUSalternateMethodNoProgressBarToolStripMenuItem1.Name = "wSUSalternateMethodNoProgressBarToolStripMenuItem1";
            this.wSUSalternateMethodNoProgressBarToolStripMenuItem1.Text = "Alternate method (no progress bar)";
            // 
            // downloadAvailableUpdatesToolStripMenuItem3
            // 
            this.downloadAvailableUpdatesToolStripMenuItem3.Name = "downloadAvailableUpdatesToolStripMenuItem3";
            this.downloadAvailableUpdatesToolStripMenuItem3.Text = "Download available updates";
            this.downloadAvailableUpdatesToolStripMenuItem3.Click += new System.EventHandler(this.downloadAvailableUpdatesToolStripMenuItem2_Click);
            // 
            // installDownloadedUpdatesToolStripMenuItem3
            // 
            this.installDownloadedUpdatesToolStripMenuItem3.Name = "installDownloadedUpdatesToolStripMenuItem3";
            this.installDownloadedUpdatesToolStripMenuItem3.Text = "Install downloaded updates";
            this.installDownloadedUpdatesToolStripMenuItem3.Click += new System.EventHandler(this.installDownloadedUpdatesToolStripMenuItem2_Click);
            // 
            // downloadAndInstallUpdatesToolStripMenuItem3
            // 
            this.downloadAndInstallUpdatesToolStripMenuItem3.Name = "downloadAndInstallUpdatesToolStripMenuItem3";
            this.downloadAndInstallUpdatesToolStripMenuItem3.Text = "Download and install updates";
            this.downloadAndInstallUpdatesToolStripMenuItem3.Click += new System.EventHandler(this.downloadAndInstallUpdatesToolStripMenuItem2_Click);
            // 
            // installDownloadedUpdatesRebootIfRequiredToolStripMenuItem3
            // 
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem3.Name = "installDownloadedUpdatesRebootIfRequiredToolStripMenuItem3";
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem3.Text = "Install downloaded updates + reboot if required";
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem3.Click += new System.EventHandler(this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem2_Click);
            // 
            // downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem3
            // 
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem3.Name = "downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem3";
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem3.Text = "Download and install updates + reboot if required";
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem3.Click += new System.EventHandler(this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem2_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            // 
            // updateShutdownToolStripMenuItem2
            // 
            this.updateShutdownToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.installDownloadedUpdatesShutdownToolStripMenuItem3,
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem3});
            this.updateShutdownToolStripMenuItem2.Name = "updateShutdownToolStripMenuItem2";
            this.updateShutdownToolStripMenuItem2.Text = "Update + shutdown";
            // 
            // installDownloadedUpdatesShutdownToolStripMenuItem3
            // 
            this.installDownloadedUpdatesShutdownToolStripMenuItem3.Name = "installDownloadedUpdatesShutdownToolStripMenuItem3";
            this.installDownloadedUpdatesShutdownToolStripMenuItem3.Text = "Install downloaded updates + shutdown";
            this.installDownloadedUpdatesShutdownToolStripMenuItem3.Click += (s, e) => this.wSUSInstallUpdatesPlusShutdownClick("BatchPatchWUAv.exe");
            // 
            // downloadAndInstallUpdatesShutdownToolStripMenuItem3
            // 
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem3.Name = "downloadAndInstallUpdatesShutdownToolStripMenuItem3";
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem3.Text = "Download and install updates + shutdown";
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem3.Click += (s, e) => this.wSUSSearchDownloadInstallUpdatesPlusShutdownClick("BatchPatchWUAv.exe");
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            // 
            // viewBatchPatchlogToolStripMenuItem1
            // 
            this.viewBatchPatchlogToolStripMenuItem1.Name = "viewBatchPatchlogToolStripMenuItem1";
            this.viewBatchPatchlogToolStripMenuItem1.Text = "View RemoteRebootX.log";
            this.viewBatchPatchlogToolStripMenuItem1.Click += new System.EventHandler(this.viewBatchPatchlogToolStripMenuItem_Click);
            // 
            // viewWindowsUpdatelogToolStripMenuItem
            // 
            this.viewWindowsUpdatelogToolStripMenuItem.Name = "viewWindowsUpdatelogToolStripMenuItem";
            this.viewWindowsUpdatelogToolStripMenuItem.Text = "View WindowsUpdate.log";
            this.viewWindowsUpdatelogToolStripMenuItem.Click += new System.EventHandler(this.viewWindowsUpdateslogToolStripMenuItem_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            // 
            // wuaucltexeresetauthorizationdetectnowToolStripMenuItem1
            // 
            this.wuaucltexeresetauthorizationdetectnowToolStripMenuItem1.Name = "wuaucltexeresetauthorizationdetectnowToolStripMenuItem1";
            this.wuaucltexeresetauthorizationdetectnowToolStripMenuItem1.Text = "wuauclt.exe /resetauthorization /detectnow";
            this.wuaucltexeresetauthorizationdetectnowToolStripMenuItem1.Click += (s, e) => this.wuaucltResetAuthorizationDetectNowClick();
            // 
            // wuaucltexereportnowToolStripMenuItem1
            // 
            this.wuaucltexereportnowToolStripMenuItem1.Name = "wuaucltexereportnowToolStripMenuItem1";
            this.wuaucltexereportnowToolStripMenuItem1.Text = "wuauclt.exe /reportnow";
            this.wuaucltexereportnowToolStripMenuItem1.Click += (s, e) => this.wuaucltReportNowClick();
            // 
            // toolStripSeparator39
            // 
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            // 
            // killRemoteBatchPatchProcessToolStripMenuItem1
            // 
            this.killRemoteBatchPatchProcessToolStripMenuItem1.Name = "killRemoteBatchPatchProcessToolStripMenuItem1";
            this.killRemoteBatchPatchProcessToolStripMenuItem1.Text = "Kill remote update agent process";
            this.killRemoteBatchPatchProcessToolStripMenuItem1.Click += (s, e) => this.killRemoteUpdateAgentProcessClick();
            // 
            // toolStripSeparator41
            // 
            this.toolStripSeparator41.Name = "toolStripSeparator41";
            // 
            // psExeccustomCommandToolStripMenuItem1
            // 
            this.psExeccustomCommandToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createmodifyCustomPsExecCommandToolStripMenuItem1,
            this.executeCustomPsExecCommandToolStripMenuItem1});
            this.psExeccustomCommandToolStripMenuItem1.Name = "psExeccustomCommandToolStripMenuItem1";
            this.psExeccustomCommandToolStripMenuItem1.Text = "PsExec custom command";
            // 
            // createmodifyCustomPsExecCommandToolStripMenuItem1
            // 
            this.createmodifyCustomPsExecCommandToolStripMenuItem1.Name = "createmodifyCustomPsExecCommandToolStripMenuItem1";
            this.createmodifyCustomPsExecCommandToolStripMenuItem1.Text = "Create/modify custom PsExec command...";
            this.createmodifyCustomPsExecCommandToolStripMenuItem1.Click += new System.EventHandler(this.setCustomPsExecCommandToolStripMenuItem1_Click);
            // 
            // executeCustomPsExecCommandToolStripMenuItem1
            // 
            this.executeCustomPsExecCommandToolStripMenuItem1.Name = "executeCustomPsExecCommandToolStripMenuItem1";
            this.executeCustomPsExecCommandToolStripMenuItem1.Text = "Execute custom PsExec command";
            this.executeCustomPsExecCommandToolStripMenuItem1.Click += new System.EventHandler(this.executeCustomPsExecCommandToolStripMenuItem1_Click);
            // 
            // localProcesscustomCommandToolStripMenuItem
            // 
            this.localProcesscustomCommandToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createmodifyCommandToolStripMenuItem1,
            this.executeCommandToolStripMenuItem1});
            this.localProcesscustomCommandToolStripMenuItem.Name = "localProcesscustomCommandToolStripMenuItem";
            this.localProcesscustomCommandToolStripMenuItem.Text = "Local process or command";
            // 
            // createmodifyCommandToolStripMenuItem1
            // 
            this.createmodifyCommandToolStripMenuItem1.Name = "createmodifyCommandToolStripMenuItem1";
            this.createmodifyCommandToolStripMenuItem1.Text = "Create/modify command...";
            this.createmodifyCommandToolStripMenuItem1.Click += (s, e) => this.setLocalProcessClick();
            // 
            // executeCommandToolStripMenuItem1
            // 
            this.executeCommandToolStripMenuItem1.Name = "executeCommandToolStripMenuItem1";
            this.executeCommandToolStripMenuItem1.Text = "Execute command";
            this.executeCommandToolStripMenuItem1.Click += (s, e) => this.executeLocalProcessClick();
            // 
            // patchDeploymentToolStripMenuItem
            // 
            this.patchDeploymentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createmodifyPatchDeploymentToolStripMenuItem,
            this.executePatchDeploymentToolStripMenuItem});
            this.patchDeploymentToolStripMenuItem.Name = "patchDeploymentToolStripMenuItem";
            this.patchDeploymentToolStripMenuItem.Text = "Patch deployment";
            // 
            // createmodifyPatchDeploymentToolStripMenuItem
            // 
            this.createmodifyPatchDeploymentToolStripMenuItem.Name = "createmodifyPatchDeploymentToolStripMenuItem";
            this.createmodifyPatchDeploymentToolStripMenuItem.Text = "Create/modify patch deployment...";
            this.createmodifyPatchDeploymentToolStripMenuItem.Click += (s, e) => this.setCustomPatchDeploymentClick();
            // 
            // executePatchDeploymentToolStripMenuItem
            // 
            this.executePatchDeploymentToolStripMenuItem.Name = "executePatchDeploymentToolStripMenuItem";
            this.executePatchDeploymentToolStripMenuItem.Text = "Execute patch deployment";
            this.executePatchDeploymentToolStripMenuItem.Click += (s, e) => this.executePatchInstallationClick();
            // 
            // jobQueueToolStripMenuItem1
            // 
            this.jobQueueToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createmodifyJobQueueToolStripMenuItem1,
            this.executeJobQueueToolStripMenuItem1});
            this.jobQueueToolStripMenuItem1.Name = "jobQueueToolStripMenuItem1";
            this.jobQueueToolStripMenuItem1.Text = "Job queue";
            // 
            // createmodifyJobQueueToolStripMenuItem1
            // 
            this.createmodifyJobQueueToolStripMenuItem1.Name = "createmodifyJobQueueToolStripMenuItem1";
            this.createmodifyJobQueueToolStripMenuItem1.Text = "Create/modify job queue...";
            this.createmodifyJobQueueToolStripMenuItem1.Click += new System.EventHandler(this.createmodifyJobQueueToolStripMenuItem_Click);
            // 
            // executeJobQueueToolStripMenuItem1
            // 
            this.executeJobQueueToolStripMenuItem1.Name = "executeJobQueueToolStripMenuItem1";
            this.executeJobQueueToolStripMenuItem1.Text = "Execute job queue";
            this.executeJobQueueToolStripMenuItem1.Click += new System.EventHandler(this.executeJobQueueToolStripMenuItem_Click);
            // 
            // scheduledTasksToolStripMenuItem1
            // 
            this.scheduledTasksToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createmodifyScheduledTasksToolStripMenuItem,
            this.clearScheduledTaskToolStripMenuItem1});
            this.scheduledTasksToolStripMenuItem1.Name = "scheduledTasksToolStripMenuItem1";
            this.scheduledTasksToolStripMenuItem1.Text = "Scheduled task";
            // 
            // createmodifyScheduledTasksToolStripMenuItem
            // 
            this.createmodifyScheduledTasksToolStripMenuItem.Name = "createmodifyScheduledTasksToolStripMenuItem";
            this.createmodifyScheduledTasksToolStripMenuItem.Text = "Create/modify scheduled task...";
            this.createmodifyScheduledTasksToolStripMenuItem.Click += new System.EventHandler(this.createmodifyScheduleToolStripMenuItem_Click);
            // 
            // clearScheduledTaskToolStripMenuItem1
            // 
            this.clearScheduledTaskToolStripMenuItem1.Name = "clearScheduledTaskToolStripMenuItem1";
            this.clearScheduledTaskToolStripMenuItem1.Text = "Clear scheduled task";
            this.clearScheduledTaskToolStripMenuItem1.Click += (s, e) => this.clearScheduledTaskClick();
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            // 
            // wakeOnLANrequiresMACToolStripMenuItem3
            // 
            this.wakeOnLANrequiresMACToolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wakeOnLANrequiresMACToolStripMenuItem1,
            this.modifyBroadcastAddressPortToolStripMenuItem1});
            this.wakeOnLANrequiresMACToolStripMenuItem3.Name = "wakeOnLANrequiresMACToolStripMenuItem3";
            this.wakeOnLANrequiresMACToolStripMenuItem3.Text = "Wake on LAN";
            // 
            // wakeOnLANrequiresMACToolStripMenuItem1
            // 
            this.wakeOnLANrequiresMACToolStripMenuItem1.Name = "wakeOnLANrequiresMACToolStripMenuItem1";
            this.wakeOnLANrequiresMACToolStripMenuItem1.Text = "Wake on LAN (requires MAC address)";
            this.wakeOnLANrequiresMACToolStripMenuItem1.Click += new System.EventHandler(this.wakeOnLANrequiresMACToolStripMenuItem1_Click);
            // 
            // modifyBroadcastAddressPortToolStripMenuItem1
            // 
            this.modifyBroadcastAddressPortToolStripMenuItem1.Name = "modifyBroadcastAddressPortToolStripMenuItem1";
            this.modifyBroadcastAddressPortToolStripMenuItem1.Text = "Modify broadcast address:port...";
            this.modifyBroadcastAddressPortToolStripMenuItem1.Click += (s, e) => this.showWakeOnLanBroadcastAddressAndPortForm_Click();
            // 
            // remoteDesktopConnectionToolStripMenuItem1
            // 
            this.remoteDesktopConnectionToolStripMenuItem1.Name = "remoteDesktopConnectionToolStripMenuItem1";
            this.remoteDesktopConnectionToolStripMenuItem1.Text = "Remote desktop connection";
            this.remoteDesktopConnectionToolStripMenuItem1.Click += (s, e) => this.remoteDesktopConnectionClick();
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            // 
            // setLogonCredentialsToolStripMenuItem1
            // 
            this.setLogonCredentialsToolStripMenuItem1.Name = "setLogonCredentialsToolStripMenuItem1";
            this.setLogonCredentialsToolStripMenuItem1.Text = "Set logon credentials...";
            this.setLogonCredentialsToolStripMenuItem1.Click += new System.EventHandler(this.setLogonCredentialsToolStripMenuItem1_Click);
            // 
            // toolStripSeparator37
            // 
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            this.toolStripSeparator37.Visible = false;
            // 
            // autologonSettingsToolStripMenuItem1
            // 
            this.autologonSettingsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertAutologonRegistryKeysToolStripMenuItem1,
            this.removeAutologonRegistryKeysToolStripMenuItem1});
            this.autologonSettingsToolStripMenuItem1.Name = "autologonSettingsToolStripMenuItem1";
            this.autologonSettingsToolStripMenuItem1.Text = "Autologon settings";
            this.autologonSettingsToolStripMenuItem1.Visible = false;
            // 
            // insertAutologonRegistryKeysToolStripMenuItem1
            // 
            this.insertAutologonRegistryKeysToolStripMenuItem1.Name = "insertAutologonRegistryKeysToolStripMenuItem1";
            this.insertAutologonRegistryKeysToolStripMenuItem1.Text = "Insert autologon registry keys...";
            this.insertAutologonRegistryKeysToolStripMenuItem1.Click += (s, e) => this.showAutoLogonCredentialsFormClick();
            // 
            // removeAutologonRegistryKeysToolStripMenuItem1
            // 
            this.removeAutologonRegistryKeysToolStripMenuItem1.Name = "removeAutologonRegistryKeysToolStripMenuItem1";
            this.removeAutologonRegistryKeysToolStripMenuItem1.Text = "Remove autologon registry keys";
            this.removeAutologonRegistryKeysToolStripMenuItem1.Click += (s, e) => this.removeAutologonRegistryKeysClick();
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            // 
            // importNotesOrMACAddressesToolStripMenuItem
            // 
            this.importNotesOrMACAddressesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importNotesColumnForPrepopulatedHostsColumnToolStripMenuItem1,
            this.importMACAddressColumnForPrepopulatedHostsColumnToolStripMenuItem1});
            this.importNotesOrMACAddressesToolStripMenuItem.Name = "importNotesOrMACAddressesToolStripMenuItem";
            this.importNotesOrMACAddressesToolStripMenuItem.Text = "Import notes or MAC addresses";
            // 
            // importNotesColumnForPrepopulatedHostsColumnToolStripMenuItem1
            // 
            this.importNotesColumnForPrepopulatedHostsColumnToolStripMenuItem1.Name = "importNotesColumnForPrepopulatedHostsColumnToolStripMenuItem1";
            this.importNotesColumnForPrepopulatedHostsColumnToolStripMenuItem1.Text = "Import notes column for pre-populated hosts column...";
            this.importNotesColumnForPrepopulatedHostsColumnToolStripMenuItem1.Click += new System.EventHandler(this.importNotesFileToolStripMenuItem_Click);
            // 
            // importMACAddressColumnForPrepopulatedHostsColumnToolStripMenuItem1
            // 
            this.importMACAddressColumnForPrepopulatedHostsColumnToolStripMenuItem1.Name = "importMACAddressColumnForPrepopulatedHostsColumnToolStripMenuItem1";
            this.importMACAddressColumnForPrepopulatedHostsColumnToolStripMenuItem1.Text = "Import MAC address column for pre-populated hosts column...";
            this.importMACAddressColumnForPrepopulatedHostsColumnToolStripMenuItem1.Click += new System.EventHandler(this.importMACAddressColumnFromFileToolStripMenuItem_Click);
            // 
            // expandCollapseRowsRToolStripMenuItem
            // 
            this.expandCollapseRowsRToolStripMenuItem.Name = "expandCollapseRowsRToolStripMenuItem";
            this.expandCollapseRowsRToolStripMenuItem.Text = "Expand/collapse rows (R)";
            this.expandCollapseRowsRToolStripMenuItem.Click += (s, e) => this.expandCollapseRowHeight();
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            // 
            // removeSelectedHostsToolStripMenuItem
            // 
            this.removeSelectedHostsToolStripMenuItem.Name = "removeSelectedHostsToolStripMenuItem";
            this.removeSelectedHostsToolStripMenuItem.Text = "Remove selected hosts";
            this.removeSelectedHostsToolStripMenuItem.Click += new System.EventHandler(this.removeSelectedHostsToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importHostsToolStripMenuItem,
            this.addHostsFromFileToolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(221, 48);
            // 
            // importHostsToolStripMenuItem
            // 
            this.importHostsToolStripMenuItem.Name = "importHostsToolStripMenuItem";
            this.importHostsToolStripMenuItem.Text = "Add hosts...";
            this.importHostsToolStripMenuItem.Click += new System.EventHandler(this.importHostsToolStripMenuItem_Click);
            // 
            // addHostsFromFileToolStripMenuItem1
            // 
            this.addHostsFromFileToolStripMenuItem1.Name = "addHostsFromFileToolStripMenuItem1";
            this.addHostsFromFileToolStripMenuItem1.Text = "Add hosts from text file...";
            this.addHostsFromFileToolStripMenuItem1.Click += new System.EventHandler(this.importHostsFromFileToolStripMenuItem1_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customizeColumnsToolStripMenuItem1});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(191, 26);
            // 
            // customizeColumnsToolStripMenuItem1
            // 
            this.customizeColumnsToolStripMenuItem1.Name = "customizeColumnsToolStripMenuItem1";
            this.customizeColumnsToolStripMenuItem1.Text = "Customize columns...";
            this.customizeColumnsToolStripMenuItem1.Click += new System.EventHandler(this.customizeColumnsToolStripMenuItem1_Click);
            // 
            // contextMenuStrip4
            // 
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customizeToolstripToolStripMenuItem});
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            this.contextMenuStrip4.Size = new System.Drawing.Size(171, 26);
            // 
            // customizeToolstripToolStripMenuItem
            // 
            this.customizeToolstripToolStripMenuItem.Name = "customizeToolstripToolStripMenuItem";
            this.customizeToolstripToolStripMenuItem.Text = "Customize toolbar...";
            this.customizeToolstripToolStripMenuItem.Click += new System.EventHandler(this.customizeToolbarToolStripMenuItem_Click);
            // 
            // contextMenuForSysTrayNotifyIcon
            // 
            this.contextMenuForSysTrayNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.retoreToolStripMenuItem,
            this.toolStripSeparator27,
            this.exitToolStripMenuItem1});
            this.contextMenuForSysTrayNotifyIcon.Name = "contextMenuForSysTrayNotifyIcon";
            this.contextMenuForSysTrayNotifyIcon.Size = new System.Drawing.Size(121, 54);
            // 
            // retoreToolStripMenuItem
            // 
            this.retoreToolStripMenuItem.Name = "retoreToolStripMenuItem";
            this.retoreToolStripMenuItem.Text = "Restore";
            this.retoreToolStripMenuItem.Click += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.actionsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(760, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuStrip1_MouseDown);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addHostsToolStripMenuItem,
            this.addHostsFromFileToolStripMenuItem,
            this.toolStripSeparator1,
            this.importNotesFromFileToolStripMenuItem1,
            this.importNotesColumnOrMACsToolStripMenuItem,
            this.toolStripSeparator2,
            this.importStateToolStripMenuItem,
            this.exportStateToolStripMenuItem,
            this.exportRowsToDelimitedFileToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // addHostsToolStripMenuItem
            // 
            this.addHostsToolStripMenuItem.Name = "addHostsToolStripMenuItem";
            this.addHostsToolStripMenuItem.Text = "Add hosts...";
            this.addHostsToolStripMenuItem.Click += new System.EventHandler(this.importHostsToolStripMenuItem_Click);
            // 
            // addHostsFromFileToolStripMenuItem
            // 
            this.addHostsFromFileToolStripMenuItem.Name = "addHostsFromFileToolStripMenuItem";
            this.addHostsFromFileToolStripMenuItem.Text = "Add hosts from text file...";
            this.addHostsFromFileToolStripMenuItem.Click += new System.EventHandler(this.importHostsFromFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // importNotesFromFileToolStripMenuItem1
            // 
            this.importNotesFromFileToolStripMenuItem1.Name = "importNotesFromFileToolStripMenuItem1";
            this.importNotesFromFileToolStripMenuItem1.Text = "Import notes from file...";
            this.importNotesFromFileToolStripMenuItem1.Click += new System.EventHandler(this.importNotesFromFileToolStripMenuItem_Click);
            // 
            // importNotesColumnOrMACsToolStripMenuItem
            // 
            this.importNotesColumnOrMACsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importNotesColumnForPrepopulatedHostsColumnToolStripMenuItem,
            this.importMACAddressColumnForPrepopulatedHostsColumnToolStripMenuItem});
            this.importNotesColumnOrMACsToolStripMenuItem.Name = "importNotesColumnOrMACsToolStripMenuItem";
            this.importNotesColumnOrMACsToolStripMenuItem.Text = "Import notes or MAC addresses";
            // 
            // importNotesColumnForPrepopulatedHostsColumnToolStripMenuItem
            // 
            this.importNotesColumnForPrepopulatedHostsColumnToolStripMenuItem.Name = "importNotesColumnForPrepopulatedHostsColumnToolStripMenuItem";
            this.importNotesColumnForPrepopulatedHostsColumnToolStripMenuItem.Text = "Import notes column for pre-populated hosts column...";
            this.importNotesColumnForPrepopulatedHostsColumnToolStripMenuItem.Click += new System.EventHandler(this.importNotesFileToolStripMenuItem_Click);
            // 
            // importMACAddressColumnForPrepopulatedHostsColumnToolStripMenuItem
            // 
            this.importMACAddressColumnForPrepopulatedHostsColumnToolStripMenuItem.Name = "importMACAddressColumnForPrepopulatedHostsColumnToolStripMenuItem";
            this.importMACAddressColumnForPrepopulatedHostsColumnToolStripMenuItem.Text = "Import MAC address column for pre-populated hosts column...";
            this.importMACAddressColumnForPrepopulatedHostsColumnToolStripMenuItem.Click += new System.EventHandler(this.importMACAddressColumnFromFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // importStateToolStripMenuItem
            // 
            this.importStateToolStripMenuItem.Name = "importStateToolStripMenuItem";
            this.importStateToolStripMenuItem.Text = "Load state...";
            this.importStateToolStripMenuItem.Click += new System.EventHandler(this.importStateToolStripMenuItem_Click);
            // 
            // exportStateToolStripMenuItem
            // 
            this.exportStateToolStripMenuItem.Name = "exportStateToolStripMenuItem";
            this.exportStateToolStripMenuItem.Text = "Save state...";
            this.exportStateToolStripMenuItem.Click += new System.EventHandler(this.exportStateToolStripMenuItem_Click);
            // 
            // exportRowsToDelimitedFileToolStripMenuItem
            // 
            this.exportRowsToDelimitedFileToolStripMenuItem.Name = "exportRowsToDelimitedFileToolStripMenuItem";
            this.exportRowsToDelimitedFileToolStripMenuItem.Text = "Export selected rows to delimited file...";
            this.exportRowsToDelimitedFileToolStripMenuItem.Click += new System.EventHandler(this.exportRowsToDelimitedFileToolStripMenuItem_Click);
            // 
            // exportRowsToolStripMenuItem
            // 
            this.exportRowsToolStripMenuItem.Name = "exportRowsToolStripMenuItem";
            this.exportRowsToolStripMenuItem.Text = "Export rows...";
            this.exportRowsToolStripMenuItem.Click += new System.EventHandler(this.exportRowsToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // actionsToolStripMenuItem
            // 
            this.actionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startPingingToolStripMenuItem,
            this.stopPingingToolStripMenuItem,
            this.toolStripSeparator5,
            this.getLastBootTimeToolStripMenuItem,
            this.getMACAddressToolStripMenuItem,
            this.getCDriveSpaceToolStripMenuItem,
            this.getAutomaticServicesInStoppedStateToolStripMenuItem,
            this.getSQLServerStatusToolStripMenuItem,
            this.toolStripSeparator6,
            this.rebootToolStripMenuItem2,
            this.shutdownToolStripMenuItem,
            this.toolStripSeparator8,
            this.wSUSToolStripMenuItem,
            this.toolStripSeparator40,
            this.psExeccustomCommandToolStripMenuItem,
            this.localProcessOrCommandToolStripMenuItem,
            this.customPatchDeploymentToolStripMenuItem,
            this.jobQueueToolStripMenuItem,
            this.scheduledTasksToolStripMenuItem,
            this.toolStripSeparator12,
            this.wakeOnLANrequiresMACToolStripMenuItem2,
            this.remoteDesktopConnectionToolStripMenuItem,
            this.toolStripSeparator13,
            this.setLogonCredentialsToolStripMenuItem,
            this.toolStripSeparator36,
            this.autologonSettingsToolStripMenuItem});
            this.actionsToolStripMenuItem.Name = "actionsToolStripMenuItem";
            this.actionsToolStripMenuItem.Text = "Actions";
            // 
            // startPingingToolStripMenuItem
            // 
            this.startPingingToolStripMenuItem.Name = "startPingingToolStripMenuItem";
            this.startPingingToolStripMenuItem.Text = "Start pinging";
            this.startPingingToolStripMenuItem.Click += new System.EventHandler(this.startPingingToolStripMenuItem_Click);
            // 
            // stopPingingToolStripMenuItem
            // 
            this.stopPingingToolStripMenuItem.Name = "stopPingingToolStripMenuItem";
            this.stopPingingToolStripMenuItem.Text = "Stop pinging";
            this.stopPingingToolStripMenuItem.Click += new System.EventHandler(this.stopPingingToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // getLastBootTimeToolStripMenuItem
            // 
            this.getLastBootTimeToolStripMenuItem.Name = "getLastBootTimeToolStripMenuItem";
            this.getLastBootTimeToolStripMenuItem.Text = "Get last boot time";
            this.getLastBootTimeToolStripMenuItem.Click += new System.EventHandler(this.getLastBootTimeToolStripMenuItem_Click);
            // 
            // getMACAddressToolStripMenuItem
            // 
            this.getMACAddressToolStripMenuItem.Name = "getMACAddressToolStripMenuItem";
            this.getMACAddressToolStripMenuItem.Text = "Get MAC address";
            this.getMACAddressToolStripMenuItem.Click += (s, e) => this.getMacAddressClick();
            // 
            // getCDriveSpaceToolStripMenuItem
            // 
            this.getCDriveSpaceToolStripMenuItem.Name = "getCDriveSpaceToolStripMenuItem";
            this.getCDriveSpaceToolStripMenuItem.Text = "Get C: drive space";
            this.getCDriveSpaceToolStripMenuItem.Click += new System.EventHandler(this.getCDriveSpaceToolStripMenuItem_Click);
            // 
            // getAutomaticServicesInStoppedStateToolStripMenuItem
            // 
            this.getAutomaticServicesInStoppedStateToolStripMenuItem.Name = "getAutomaticServicesInStoppedStateToolStripMenuItem";
            this.getAutomaticServicesInStoppedStateToolStripMenuItem.Text = "Get automatic services in stopped state";
            this.getAutomaticServicesInStoppedStateToolStripMenuItem.Click += new System.EventHandler(this.getAutomaticServicesInStoppedStateToolStripMenuItem_Click);
            // 
            // getSQLServerStatusToolStripMenuItem
            // 
            this.getSQLServerStatusToolStripMenuItem.Name = "getSQLServerStatusToolStripMenuItem";
            this.getSQLServerStatusToolStripMenuItem.Text = "Get SQL Server status";
            this.getSQLServerStatusToolStripMenuItem.Click += new System.EventHandler(this.getSQLStatusToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // rebootToolStripMenuItem2
            // 
            this.rebootToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rebootnormalToolStripMenuItem,
            this.rebootforceIfRequiredToolStripMenuItem1,
            this.rebootforceAlwaysToolStripMenuItem});
            this.rebootToolStripMenuItem2.Name = "rebootToolStripMenuItem2";
            this.rebootToolStripMenuItem2.Text = "Reboot";
            // 
            // rebootnormalToolStripMenuItem
            // 
            this.rebootnormalToolStripMenuItem.Name = "rebootnormalToolStripMenuItem";
            this.rebootnormalToolStripMenuItem.Text = "Reboot (normal)";
            this.rebootnormalToolStripMenuItem.Click += new System.EventHandler(this.rebootnormalToolStripMenuItem_Click);
            // 
            // rebootforceIfRequiredToolStripMenuItem1
            // 
            this.rebootforceIfRequiredToolStripMenuItem1.Name = "rebootforceIfRequiredToolStripMenuItem1";
            this.rebootforceIfRequiredToolStripMenuItem1.Text = "Reboot (force, if required)";
            this.rebootforceIfRequiredToolStripMenuItem1.Click += new System.EventHandler(this.rebootforceIfRequiredToolStripMenuItem1_Click_1);
            // 
            // rebootforceAlwaysToolStripMenuItem
            // 
            this.rebootforceAlwaysToolStripMenuItem.Name = "rebootforceAlwaysToolStripMenuItem";
            this.rebootforceAlwaysToolStripMenuItem.Text = "Reboot (force always)";
            this.rebootforceAlwaysToolStripMenuItem.Click += new System.EventHandler(this.rebootforceAlwaysToolStripMenuItem_Click);
            // 
            // shutdownToolStripMenuItem
            // 
            this.shutdownToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.shutdownnormalToolStripMenuItem,
            this.shutdownforceIfRequiredToolStripMenuItem,
            this.shutdownforceAlwaysToolStripMenuItem});
            this.shutdownToolStripMenuItem.Name = "shutdownToolStripMenuItem";
            this.shutdownToolStripMenuItem.Text = "Shutdown";
            // 
            // shutdownnormalToolStripMenuItem
            // 
            this.shutdownnormalToolStripMenuItem.Name = "shutdownnormalToolStripMenuItem";
            this.shutdownnormalToolStripMenuItem.Text = "Shutdown (normal)";
            this.shutdownnormalToolStripMenuItem.Click += new System.EventHandler(this.shutdownnormalToolStripMenuItem_Click);
            // 
            // shutdownforceIfRequiredToolStripMenuItem
            // 
            this.shutdownforceIfRequiredToolStripMenuItem.Name = "shutdownforceIfRequiredToolStripMenuItem";
            this.shutdownforceIfRequiredToolStripMenuItem.Text = "Shutdown (force, if required)";
            this.shutdownforceIfRequiredToolStripMenuItem.Click += new System.EventHandler(this.shutdownforceIfRequiredToolStripMenuItem_Click);
            // 
            // shutdownforceAlwaysToolStripMenuItem
            // 
            this.shutdownforceAlwaysToolStripMenuItem.Name = "shutdownforceAlwaysToolStripMenuItem";
            this.shutdownforceAlwaysToolStripMenuItem.Text = "Shutdown (force always)";
            this.shutdownforceAlwaysToolStripMenuItem.Click += new System.EventHandler(this.shutdownforceAlwaysToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // wSUSToolStripMenuItem
            // 
            this.wSUSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadAvailableUpdatesToolStripMenuItem,
            this.installDownloadedUpdatesToolStripMenuItem,
            this.downloadAndInstallUpdatesToolStripMenuItem,
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem,
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem,
            this.toolStripSeparator28,
            this.updateShutdownOptionsToolStripMenuItem,
            this.toolStripSeparator9,
            this.wSUSAlternateMethodNoProgressBarToolStripMenuItem,
            this.toolStripSeparator10,
            this.viewBatchPatchlogToolStripMenuItem,
            this.viewWindowsUpdateslogToolStripMenuItem,
            this.toolStripSeparator11,
            this.wuaucltexeresetauthorizationdetectnowToolStripMenuItem,
            this.wuaucltexereportnowToolStripMenuItem,
            this.toolStripSeparator38,
            this.killRemoteBatchPatchProcessToolStripMenuItem});
            this.wSUSToolStripMenuItem.Name = "wSUSToolStripMenuItem";
            this.wSUSToolStripMenuItem.Text = "Windows Update";
            // 
            // downloadAvailableUpdatesToolStripMenuItem
            // 
            this.downloadAvailableUpdatesToolStripMenuItem.Name = "downloadAvailableUpdatesToolStripMenuItem";
            this.downloadAvailableUpdatesToolStripMenuItem.Text = "Download available updates";
            this.downloadAvailableUpdatesToolStripMenuItem.Click += new System.EventHandler(this.downloadAvailableUpdatesToolStripMenuItem_Click);
            // 
            // installDownloadedUpdatesToolStripMenuItem
            // 
            this.installDownloadedUpdatesToolStripMenuItem.Name = "installDownloadedUpdatesToolStripMenuItem";
            this.installDownloadedUpdatesToolStripMenuItem.Text = "Install downloaded updates";
            this.installDownloadedUpdatesToolStripMenuItem.Click += new System.EventHandler(this.installDownloadedUpdatesToolStripMenuItem_Click);
            // 
            // downloadAndInstallUpdatesToolStripMenuItem
            // 
            this.downloadAndInstallUpdatesToolStripMenuItem.Name = "downloadAndInstallUpdatesToolStripMenuItem";
            this.downloadAndInstallUpdatesToolStripMenuItem.Text = "Download and install updates";
            this.downloadAndInstallUpdatesToolStripMenuItem.Click += new System.EventHandler(this.downloadAndInstallUpdatesToolStripMenuItem_Click);
            // 
            // installDownloadedUpdatesRebootIfRequiredToolStripMenuItem
            // 
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem.Name = "installDownloadedUpdatesRebootIfRequiredToolStripMenuItem";
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem.Text = "Install downloaded updates + reboot if required";
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem.Click += new System.EventHandler(this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem_Click);
            // 
            // downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem
            // 
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem.Name = "downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem";
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem.Text = "Download and install updates + reboot if required";
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem.Click += new System.EventHandler(this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            // 
            // updateShutdownOptionsToolStripMenuItem
            // 
            this.updateShutdownOptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.installDownloadedUpdatesShutdownToolStripMenuItem,
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem});
            this.updateShutdownOptionsToolStripMenuItem.Name = "updateShutdownOptionsToolStripMenuItem";
            this.updateShutdownOptionsToolStripMenuItem.Text = "Update + shutdown";
            // 
            // installDownloadedUpdatesShutdownToolStripMenuItem
            // 
            this.installDownloadedUpdatesShutdownToolStripMenuItem.Name = "installDownloadedUpdatesShutdownToolStripMenuItem";
            this.installDownloadedUpdatesShutdownToolStripMenuItem.Text = "Install downloaded updates + shutdown";
            this.installDownloadedUpdatesShutdownToolStripMenuItem.Click += (s, e) => this.wSUSInstallUpdatesPlusShutdownClick("BatchPatchWUA.exe");
            // 
            // downloadAndInstallUpdatesShutdownToolStripMenuItem
            // 
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem.Name = "downloadAndInstallUpdatesShutdownToolStripMenuItem";
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem.Text = "Download and install updates + shutdown";
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem.Click += (s, e) => this.wSUSSearchDownloadInstallUpdatesPlusShutdownClick("BatchPatchWUA.exe");
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // wSUSAlternateMethodNoProgressBarToolStripMenuItem
            // 
            this.wSUSAlternateMethodNoProgressBarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadAvailableUpdatesToolStripMenuItem2,
            this.installDownloadedUpdatesToolStripMenuItem2,
            this.downloadAndInstallUpdatesToolStripMenuItem2,
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem2,
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem2,
            this.toolStripSeparator29,
            this.updateShutdownToolStripMenuItem1});
            this.wSUSAlternateMethodNoProgressBarToolStripMenuItem.Name = "wSUSAlternateMethodNoProgressBarToolStripMenuItem";
            this.wSUSAlternateMethodNoProgressBarToolStripMenuItem.Text = "Alternate method (no progress bar)";
            // 
            // downloadAvailableUpdatesToolStripMenuItem2
            // 
            this.downloadAvailableUpdatesToolStripMenuItem2.Name = "downloadAvailableUpdatesToolStripMenuItem2";
            this.downloadAvailableUpdatesToolStripMenuItem2.Text = "Download available updates";
            this.downloadAvailableUpdatesToolStripMenuItem2.Click += new System.EventHandler(this.downloadAvailableUpdatesToolStripMenuItem2_Click);
            // 
            // installDownloadedUpdatesToolStripMenuItem2
            // 
            this.installDownloadedUpdatesToolStripMenuItem2.Name = "installDownloadedUpdatesToolStripMenuItem2";
            this.installDownloadedUpdatesToolStripMenuItem2.Text = "Install downloaded updates";
            this.installDownloadedUpdatesToolStripMenuItem2.Click += new System.EventHandler(this.installDownloadedUpdatesToolStripMenuItem2_Click);
            // 
            // downloadAndInstallUpdatesToolStripMenuItem2
            // 
            this.downloadAndInstallUpdatesToolStripMenuItem2.Name = "downloadAndInstallUpdatesToolStripMenuItem2";
            this.downloadAndInstallUpdatesToolStripMenuItem2.Text = "Download and install updates";
            this.downloadAndInstallUpdatesToolStripMenuItem2.Click += new System.EventHandler(this.downloadAndInstallUpdatesToolStripMenuItem2_Click);
            // 
            // installDownloadedUpdatesRebootIfRequiredToolStripMenuItem2
            // 
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem2.Name = "installDownloadedUpdatesRebootIfRequiredToolStripMenuItem2";
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem2.Text = "Install downloaded updates + reboot if required";
            this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem2.Click += new System.EventHandler(this.installDownloadedUpdatesRebootIfRequiredToolStripMenuItem2_Click);
            // 
            // downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem2
            // 
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem2.Name = "downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem2";
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem2.Text = "Download and install updates + reboot if required";
            this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem2.Click += new System.EventHandler(this.downloadAndInstallUpdatesRebootIfRequiredToolStripMenuItem2_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            // 
            // updateShutdownToolStripMenuItem1
            // 
            this.updateShutdownToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.installDownloadedUpdatesShutdownToolStripMenuItem2,
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem2});
            this.updateShutdownToolStripMenuItem1.Name = "updateShutdownToolStripMenuItem1";
            this.updateShutdownToolStripMenuItem1.Text = "Update + shutdown";
            // 
            // installDownloadedUpdatesShutdownToolStripMenuItem2
            // 
            this.installDownloadedUpdatesShutdownToolStripMenuItem2.Name = "installDownloadedUpdatesShutdownToolStripMenuItem2";
            this.installDownloadedUpdatesShutdownToolStripMenuItem2.Text = "Install downloaded updates + shutdown";
            this.installDownloadedUpdatesShutdownToolStripMenuItem2.Click += (s, e) => this.wSUSInstallUpdatesPlusShutdownClick("BatchPatchWUAv.exe");
            // 
            // downloadAndInstallUpdatesShutdownToolStripMenuItem2
            // 
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem2.Name = "downloadAndInstallUpdatesShutdownToolStripMenuItem2";
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem2.Text = "Download and install updates + shutdown";
            this.downloadAndInstallUpdatesShutdownToolStripMenuItem2.Click += (s, e) => this.wSUSSearchDownloadInstallUpdatesPlusShutdownClick("BatchPatchWUAv.exe");
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // viewBatchPatchlogToolStripMenuItem
            // 
            this.viewBatchPatchlogToolStripMenuItem.Name = "viewBatchPatchlogToolStripMenuItem";
            this.viewBatchPatchlogToolStripMenuItem.Text = "View RemoteRebootX.log";
            this.viewBatchPatchlogToolStripMenuItem.Click += new System.EventHandler(this.viewBatchPatchlogToolStripMenuItem_Click);
            // 
            // viewWindowsUpdateslogToolStripMenuItem
            // 
            this.viewWindowsUpdateslogToolStripMenuItem.Name = "viewWindowsUpdateslogToolStripMenuItem";
            this.viewWindowsUpdateslogToolStripMenuItem.Text = "View WindowsUpdate.log";
            this.viewWindowsUpdateslogToolStripMenuItem.Click += new System.EventHandler(this.viewWindowsUpdateslogToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // wuaucltexeresetauthorizationdetectnowToolStripMenuItem
            // 
            this.wuaucltexeresetauthorizationdetectnowToolStripMenuItem.Name = "wuaucltexeresetauthorizationdetectnowToolStripMenuItem";
            this.wuaucltexeresetauthorizationdetectnowToolStripMenuItem.Text = "wuauclt.exe /resetauthorization /detectnow";
            this.wuaucltexeresetauthorizationdetectnowToolStripMenuItem.Click += (s, e) => this.wuaucltResetAuthorizationDetectNowClick();
            // 
            // wuaucltexereportnowToolStripMenuItem
            // 
            this.wuaucltexereportnowToolStripMenuItem.Name = "wuaucltexereportnowToolStripMenuItem";
            this.wuaucltexereportnowToolStripMenuItem.Text = "wuauclt.exe /reportnow";
            this.wuaucltexereportnowToolStripMenuItem.Click += (s, e) => this.wuaucltReportNowClick();
            // 
            // toolStripSeparator38
            // 
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            // 
            // killRemoteBatchPatchProcessToolStripMenuItem
            // 
            this.killRemoteBatchPatchProcessToolStripMenuItem.Name = "killRemoteBatchPatchProcessToolStripMenuItem";
            this.killRemoteBatchPatchProcessToolStripMenuItem.Text = "Kill remote update agent process";
            this.killRemoteBatchPatchProcessToolStripMenuItem.Click += (s, e) => this.killRemoteUpdateAgentProcessClick();
            // 
            // toolStripSeparator40
            // 
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            // 
            // psExeccustomCommandToolStripMenuItem
            // 
            this.psExeccustomCommandToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createmodifyCustomPsExecCommandToolStripMenuItem,
            this.executeCustomPsExecCommandToolStripMenuItem});
            this.psExeccustomCommandToolStripMenuItem.Name = "psExeccustomCommandToolStripMenuItem";
            this.psExeccustomCommandToolStripMenuItem.Text = "PsExec custom command";
            // 
            // createmodifyCustomPsExecCommandToolStripMenuItem
            // 
            this.createmodifyCustomPsExecCommandToolStripMenuItem.Name = "createmodifyCustomPsExecCommandToolStripMenuItem";
            this.createmodifyCustomPsExecCommandToolStripMenuItem.Text = "Create/modify custom PsExec command...";
            this.createmodifyCustomPsExecCommandToolStripMenuItem.Click += new System.EventHandler(this.setCustomPsExecCommandToolStripMenuItem_Click);
            // 
            // executeCustomPsExecCommandToolStripMenuItem
            // 
            this.executeCustomPsExecCommandToolStripMenuItem.Name = "executeCustomPsExecCommandToolStripMenuItem";
            this.executeCustomPsExecCommandToolStripMenuItem.Text = "Execute custom PsExec command";
            this.executeCustomPsExecCommandToolStripMenuItem.Click += new System.EventHandler(this.executeCustomPsExecCommandToolStripMenuItem_Click);
            // 
            // localProcessOrCommandToolStripMenuItem
            // 
            this.localProcessOrCommandToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createmodifyCommandToolStripMenuItem,
            this.executeCommandToolStripMenuItem});
            this.localProcessOrCommandToolStripMenuItem.Name = "localProcessOrCommandToolStripMenuItem";
            this.localProcessOrCommandToolStripMenuItem.Text = "Local process or command";
            // 
            // createmodifyCommandToolStripMenuItem
            // 
            this.createmodifyCommandToolStripMenuItem.Name = "createmodifyCommandToolStripMenuItem";
            this.createmodifyCommandToolStripMenuItem.Text = "Create/modify command...";
            this.createmodifyCommandToolStripMenuItem.Click += (s, e) => this.setLocalProcessClick();
            // 
            // executeCommandToolStripMenuItem
            // 
            this.executeCommandToolStripMenuItem.Name = "executeCommandToolStripMenuItem";
            this.executeCommandToolStripMenuItem.Text = "Execute command";
            this.executeCommandToolStripMenuItem.Click += (s, e) => this.executeLocalProcessClick();
            // 
            // customPatchDeploymentToolStripMenuItem
            // 
            this.customPatchDeploymentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createmodifyPatchInstallationToolStripMenuItem,
            this.executePatchInstallationToolStripMenuItem});
            this.customPatchDeploymentToolStripMenuItem.Name = "customPatchDeploymentToolStripMenuItem";
            this.customPatchDeploymentToolStripMenuItem.Text = "Patch deployment";
            // 
            // createmodifyPatchInstallationToolStripMenuItem
            // 
            this.createmodifyPatchInstallationToolStripMenuItem.Name = "createmodifyPatchInstallationToolStripMenuItem";
            this.createmodifyPatchInstallationToolStripMenuItem.Text = "Create/modify patch deployment...";
            this.createmodifyPatchInstallationToolStripMenuItem.Click += (s, e) => this.setCustomPatchDeploymentClick();
            // 
            // executePatchInstallationToolStripMenuItem
            // 
            this.executePatchInstallationToolStripMenuItem.Name = "executePatchInstallationToolStripMenuItem";
            this.executePatchInstallationToolStripMenuItem.Text = "Execute patch deployment";
            this.executePatchInstallationToolStripMenuItem.Click += (s, e) => this.executePatchInstallationClick();
            // 
            // jobQueueToolStripMenuItem
            // 
            this.jobQueueToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createmodifyJobQueueToolStripMenuItem,
            this.executeJobQueueToolStripMenuItem});
            this.jobQueueToolStripMenuItem.Name = "jobQueueToolStripMenuItem";
            this.jobQueueToolStripMenuItem.Text = "Job queue";
            // 
            // createmodifyJobQueueToolStripMenuItem
            // 
            this.createmodifyJobQueueToolStripMenuItem.Name = "createmodifyJobQueueToolStripMenuItem";
            this.createmodifyJobQueueToolStripMenuItem.Text = "Create/modify job queue...";
            this.createmodifyJobQueueToolStripMenuItem.Click += new System.EventHandler(this.createmodifyJobQueueToolStripMenuItem_Click);
            // 
            // executeJobQueueToolStripMenuItem
            // 
            this.executeJobQueueToolStripMenuItem.Name = "executeJobQueueToolStripMenuItem";
            this.executeJobQueueToolStripMenuItem.Text = "Execute job queue";
            this.executeJobQueueToolStripMenuItem.Click += new System.EventHandler(this.executeJobQueueToolStripMenuItem_Click);
            // 
            // scheduledTasksToolStripMenuItem
            // 
            this.scheduledTasksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createmodifyScheduledTaskToolStripMenuItem1,
            this.clearScheduledTaskToolStripMenuItem});
            this.scheduledTasksToolStripMenuItem.Name = "scheduledTasksToolStripMenuItem";
            this.scheduledTasksToolStripMenuItem.Text = "Scheduled task";
            // 
            // createmodifyScheduledTaskToolStripMenuItem1
            // 
            this.createmodifyScheduledTaskToolStripMenuItem1.Name = "createmodifyScheduledTaskToolStripMenuItem1";
            this.createmodifyScheduledTaskToolStripMenuItem1.Text = "Create/modify scheduled task...";
            this.createmodifyScheduledTaskToolStripMenuItem1.Click += new System.EventHandler(this.createmodifyScheduledTaskToolStripMenuItem_Click);
            // 
            // clearScheduledTaskToolStripMenuItem
            // 
            this.clearScheduledTaskToolStripMenuItem.Name = "clearScheduledTaskToolStripMenuItem";
            this.clearScheduledTaskToolStripMenuItem.Text = "Clear scheduled task";
            this.clearScheduledTaskToolStripMenuItem.Click += (s, e) => this.clearScheduledTaskClick();
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // wakeOnLANrequiresMACToolStripMenuItem2
            // 
            this.wakeOnLANrequiresMACToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wakeOnLANrequiresMACToolStripMenuItem,
            this.modifyBroadcastAddressPortToolStripMenuItem});
            this.wakeOnLANrequiresMACToolStripMenuItem2.Name = "wakeOnLANrequiresMACToolStripMenuItem2";
            this.wakeOnLANrequiresMACToolStripMenuItem2.Text = "Wake on LAN";
            // 
            // wakeOnLANrequiresMACToolStripMenuItem
            // 
            this.wakeOnLANrequiresMACToolStripMenuItem.Name = "wakeOnLANrequiresMACToolStripMenuItem";
            this.wakeOnLANrequiresMACToolStripMenuItem.Text = "Wake on LAN (requires MAC address)";
            this.wakeOnLANrequiresMACToolStripMenuItem.Click += new System.EventHandler(this.wakeOnLANrequiresMACToolStripMenuItem_Click);
            // 
            // modifyBroadcastAddressPortToolStripMenuItem
            // 
            this.modifyBroadcastAddressPortToolStripMenuItem.Name = "modifyBroadcastAddressPortToolStripMenuItem";
            this.modifyBroadcastAddressPortToolStripMenuItem.Text = "Modify broadcast address:port...";
            this.modifyBroadcastAddressPortToolStripMenuItem.Click += (s, e) => this.showWakeOnLanBroadcastAddressAndPortForm_Click();
            // 
            // remoteDesktopConnectionToolStripMenuItem
            // 
            this.remoteDesktopConnectionToolStripMenuItem.Name = "remoteDesktopConnectionToolStripMenuItem";
            this.remoteDesktopConnectionToolStripMenuItem.Text = "Remote desktop connection";
            this.remoteDesktopConnectionToolStripMenuItem.Click += (s, e) => this.remoteDesktopConnectionClick();
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            // 
            // setLogonCredentialsToolStripMenuItem
            // 
            this.setLogonCredentialsToolStripMenuItem.Name = "setLogonCredentialsToolStripMenuItem";
            this.setLogonCredentialsToolStripMenuItem.Text = "Set logon credentials...";
            this.setLogonCredentialsToolStripMenuItem.Click += new System.EventHandler(this.setLogonCredentialsToolStripMenuItem_Click);
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            this.toolStripSeparator36.Visible = false;
            // 
            // autologonSettingsToolStripMenuItem
            // 
            this.autologonSettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertAutologonRegistryKeysToolStripMenuItem,
            this.removeAutologonRegistryKeysToolStripMenuItem});
            this.autologonSettingsToolStripMenuItem.Name = "autologonSettingsToolStripMenuItem";
            this.autologonSettingsToolStripMenuItem.Text = "Autologon settings";
            this.autologonSettingsToolStripMenuItem.Visible = false;
            // 
            // insertAutologonRegistryKeysToolStripMenuItem
            // 
            this.insertAutologonRegistryKeysToolStripMenuItem.Name = "insertAutologonRegistryKeysToolStripMenuItem";
            this.insertAutologonRegistryKeysToolStripMenuItem.Text = "Insert autologon registry keys...";
            this.insertAutologonRegistryKeysToolStripMenuItem.Click += (s, e) => this.showAutoLogonCredentialsFormClick();
            // 
            // removeAutologonRegistryKeysToolStripMenuItem
            // 
            this.removeAutologonRegistryKeysToolStripMenuItem.Name = "removeAutologonRegistryKeysToolStripMenuItem";
            this.removeAutologonRegistryKeysToolStripMenuItem.Text = "Remove autologon registry keys";
            this.removeAutologonRegistryKeysToolStripMenuItem.Click += (s, e) => this.removeAutologonRegistryKeysClick();
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setRemoteWorkingDirectoryToolStripMenuItem,
            this.rowExecutionIntervalToolStripMenuItem,
            this.autostopPingingAfterRebootToolStripMenuItem,
            this.toolStripSeparator14,
            this.changeRowColorToolStripMenuItem,
            this.customizeVisibleColumnsToolStripMenuItem,
            this.customizeToolbarToolStripMenuItem,
            this.customizeTitleBarTextToolStripMenuItem,
            this.expandCollapseRowsToolStripMenuItem,
            this.toolStripSeparator15,
            this.showSchedulerButtonToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // setRemoteWorkingDirectoryToolStripMenuItem
            // 
            this.setRemoteWorkingDirectoryToolStripMenuItem.Name = "setRemoteWorkingDirectoryToolStripMenuItem";
            this.setRemoteWorkingDirectoryToolStripMenuItem.Text = "Settings...";
            this.setRemoteWorkingDirectoryToolStripMenuItem.Click += new System.EventHandler(this.setRemoteWorkingDirectoryToolStripMenuItem_Click);
            // 
            // rowExecutionIntervalToolStripMenuItem
            // 
            this.rowExecutionIntervalToolStripMenuItem.Name = "rowExecutionIntervalToolStripMenuItem";
            this.rowExecutionIntervalToolStripMenuItem.Text = "Row execution interval...";
            this.rowExecutionIntervalToolStripMenuItem.Click += (s, e) => this.showRowActionIntervalForm_Click();
            // 
            // autostopPingingAfterRebootToolStripMenuItem
            // 
            this.autostopPingingAfterRebootToolStripMenuItem.Checked = true;
            this.autostopPingingAfterRebootToolStripMenuItem.CheckOnClick = true;
            this.autostopPingingAfterRebootToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autostopPingingAfterRebootToolStripMenuItem.Name = "autostopPingingAfterRebootToolStripMenuItem";
            this.autostopPingingAfterRebootToolStripMenuItem.Text = "Auto-stop pinging after reboot";
            this.autostopPingingAfterRebootToolStripMenuItem.Click += new System.EventHandler(this.autostopPingingAfterRebootToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            // 
            // changeRowColorToolStripMenuItem
            // 
            this.changeRowColorToolStripMenuItem.Name = "changeRowColorToolStripMenuItem";
            this.changeRowColorToolStripMenuItem.Text = "Change row selection color...";
            this.changeRowColorToolStripMenuItem.Click += new System.EventHandler(this.changeRowColorToolStripMenuItem_Click);
            // 
            // customizeVisibleColumnsToolStripMenuItem
            // 
            this.customizeVisibleColumnsToolStripMenuItem.Name = "customizeVisibleColumnsToolStripMenuItem";
            this.customizeVisibleColumnsToolStripMenuItem.Text = "Customize visible columns...";
            this.customizeVisibleColumnsToolStripMenuItem.Click += new System.EventHandler(this.customizeVisibleColumnsToolStripMenuItem_Click);
            // 
            // customizeToolbarToolStripMenuItem
            // 
            this.customizeToolbarToolStripMenuItem.Name = "customizeToolbarToolStripMenuItem";
            this.customizeToolbarToolStripMenuItem.Text = "Customize toolbar...";
            this.customizeToolbarToolStripMenuItem.Click += new System.EventHandler(this.customizeToolbarToolStripMenuItem_Click);
            // 
            // customizeTitleBarTextToolStripMenuItem
            // 
            this.customizeTitleBarTextToolStripMenuItem.Name = "customizeTitleBarTextToolStripMenuItem";
            this.customizeTitleBarTextToolStripMenuItem.Text = "Customize title bar text...";
            this.customizeTitleBarTextToolStripMenuItem.Click += (s, e) => this.customizeTitleBarTextClick();
            // 
            // expandCollapseRowsToolStripMenuItem
            // 
            this.expandCollapseRowsToolStripMenuItem.Name = "expandCollapseRowsToolStripMenuItem";
            this.expandCollapseRowsToolStripMenuItem.Text = "Expand/collapse rows";
            this.expandCollapseRowsToolStripMenuItem.Click += (s, e) => this.expandCollapseRowHeight();
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            // 
            // showSchedulerButtonToolStripMenuItem
            // 
            this.showSchedulerButtonToolStripMenuItem.Checked = true;
            this.showSchedulerButtonToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showSchedulerButtonToolStripMenuItem.Name = "showSchedulerButtonToolStripMenuItem";
            this.showSchedulerButtonToolStripMenuItem.Text = "Show scheduler button";
            this.showSchedulerButtonToolStripMenuItem.Click += new System.EventHandler(this.showSchedulerPowerButton_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.showGettingStartedWindowToolStripMenuItem,
            this.toolStripSeparator16,
            this.checkForUpdatesToolStripMenuItem,
            this.licenseInfoToolStripMenuItem,
            this.toolStripSeparator17,
            this.aboutToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Text = "Help";
            // 
            // showGettingStartedWindowToolStripMenuItem
            // 
            this.showGettingStartedWindowToolStripMenuItem.Name = "showGettingStartedWindowToolStripMenuItem";
            this.showGettingStartedWindowToolStripMenuItem.Text = "Show getting started window";
            this.showGettingStartedWindowToolStripMenuItem.Click += (s, e) => this.showGettingStartedForm();
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Text = "Check for updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // licenseInfoToolStripMenuItem
            // 
            this.licenseInfoToolStripMenuItem.Name = "licenseInfoToolStripMenuItem";
            this.licenseInfoToolStripMenuItem.Text = "License info...";
            this.licenseInfoToolStripMenuItem.Click += new System.EventHandler(this.licenseInfoToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Text = "About";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addHoststoolStripButton1,
            this.addHostsFromTextFiletoolStripButton1,
            this.startPingingtoolStripButton1,
            this.stopPingingtoolStripButton3,
            this.getLastBootTimetoolStripButton4,
            this.toolStripButtonGetMacAddress,
            this.getCDriveSpaceToolStripButton,
            this.getStoppedAutomaticServicesToolStripButton,
            this.rebootNormaltoolStripButton11,
            this.rebootForceIfRequiredtoolStripButton12,
            this.rebootForceAlwaystoolStripButton13,
            this.shutdownNormaltoolStripButton1,
            this.shutdownForceIfRequiredtoolStripButton2,
            this.shutdownForceAlwaystoolStripButton3,
            this.createModifyScheduledTasktoolStripButton14,
            this.setLogonCredentialstoolStripButton15,
            this.importNotesColumnFromFiletoolStripButton16,
            this.wakeOnLantoolStripButton17,
            this.toolStripButtonRemoteDesktopConnection,
            this.removeRowstoolStripButton18});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(760, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStrip1_MouseDown);
            // 
            // addHoststoolStripButton1
            // 
            this.addHoststoolStripButton1.Name = "addHoststoolStripButton1";
            this.addHoststoolStripButton1.Text = "Add hosts";
            this.addHoststoolStripButton1.Click += new System.EventHandler(this.importHostsToolStripMenuItem_Click);
            // 
            // addHostsFromTextFiletoolStripButton1
            // 
            this.addHostsFromTextFiletoolStripButton1.Name = "addHostsFromTextFiletoolStripButton1";
            this.addHostsFromTextFiletoolStripButton1.Text = "Add hosts from file";
            this.addHostsFromTextFiletoolStripButton1.Click += new System.EventHandler(this.importHostsFromFileToolStripMenuItem_Click);
            // 
            // startPingingtoolStripButton1
            // 
            this.startPingingtoolStripButton1.Name = "startPingingtoolStripButton1";
            this.startPingingtoolStripButton1.Text = "Start pinging";
            this.startPingingtoolStripButton1.Click += new System.EventHandler(this.startPingingToolStripMenuItem_Click);
            // 
            // stopPingingtoolStripButton3
            // 
            this.stopPingingtoolStripButton3.Name = "stopPingingtoolStripButton3";
            this.stopPingingtoolStripButton3.Text = "Stop pinging";
            this.stopPingingtoolStripButton3.Click += new System.EventHandler(this.stopPingingToolStripMenuItem_Click);
            // 
            // getLastBootTimetoolStripButton4
            // 
            this.getLastBootTimetoolStripButton4.Name = "getLastBootTimetoolStripButton4";
            this.getLastBootTimetoolStripButton4.Text = "Last boot time";
            this.getLastBootTimetoolStripButton4.Click += new System.EventHandler(this.getLastBootTimeToolStripMenuItem_Click);
            // 
            // toolStripButtonGetMacAddress
            // 
            this.toolStripButtonGetMacAddress.Name = "toolStripButtonGetMacAddress";
            this.toolStripButtonGetMacAddress.Text = "MAC address";
            this.toolStripButtonGetMacAddress.Click += (s, e) => this.getMacAddressClick();
            // 
            // getCDriveSpaceToolStripButton
            // 
            this.getCDriveSpaceToolStripButton.Name = "getCDriveSpaceToolStripButton";
            this.getCDriveSpaceToolStripButton.Text = "C: drive space";
            this.getCDriveSpaceToolStripButton.Click += new System.EventHandler(this.getCDriveSpaceToolStripButton_Click);
            // 
            // getStoppedAutomaticServicesToolStripButton
            // 
            this.getStoppedAutomaticServicesToolStripButton.Name = "getStoppedAutomaticServicesToolStripButton";
            this.getStoppedAutomaticServicesToolStripButton.Text = "Stopped services";
            this.getStoppedAutomaticServicesToolStripButton.Click += new System.EventHandler(this.getAutomaticServicesInStoppedStateToolStripMenuItem_Click);
            // 
            // rebootNormaltoolStripButton11
            // 
            this.rebootNormaltoolStripButton11.Name = "rebootNormaltoolStripButton11";
            this.rebootNormaltoolStripButton11.Text = "Reboot (normal)";
            this.rebootNormaltoolStripButton11.Click += new System.EventHandler(this.rebootnormalToolStripMenuItem_Click);
            // 
            // rebootForceIfRequiredtoolStripButton12
            // 
            this.rebootForceIfRequiredtoolStripButton12.Name = "rebootForceIfRequiredtoolStripButton12";
            this.rebootForceIfRequiredtoolStripButton12.Text = "Reboot (force, if required)";
            this.rebootForceIfRequiredtoolStripButton12.Click += new System.EventHandler(this.rebootforceIfRequiredToolStripMenuItem_Click);
            // 
            // rebootForceAlwaystoolStripButton13
            // 
            this.rebootForceAlwaystoolStripButton13.Name = "rebootForceAlwaystoolStripButton13";
            this.rebootForceAlwaystoolStripButton13.Text = "Reboot (force always)";
            this.rebootForceAlwaystoolStripButton13.Click += new System.EventHandler(this.rebootforceAlwaysToolStripMenuItem_Click);
            // 
            // shutdownNormaltoolStripButton1
            // 
            this.shutdownNormaltoolStripButton1.Name = "shutdownNormaltoolStripButton1";
            this.shutdownNormaltoolStripButton1.Text = "Shutdown (normal)";
            this.shutdownNormaltoolStripButton1.Click += new System.EventHandler(this.shutdownnormalToolStripMenuItem_Click);
            // 
            // shutdownForceIfRequiredtoolStripButton2
            // 
            this.shutdownForceIfRequiredtoolStripButton2.Name = "shutdownForceIfRequiredtoolStripButton2";
            this.shutdownForceIfRequiredtoolStripButton2.Text = "Shutdown (force, if required)";
            this.shutdownForceIfRequiredtoolStripButton2.Click += new System.EventHandler(this.shutdownforceIfRequiredToolStripMenuItem_Click);
            // 
            // shutdownForceAlwaystoolStripButton3
            // 
            this.shutdownForceAlwaystoolStripButton3.Name = "shutdownForceAlwaystoolStripButton3";
            this.shutdownForceAlwaystoolStripButton3.Text = "Shutdown (force always)";
            this.shutdownForceAlwaystoolStripButton3.Click += new System.EventHandler(this.shutdownforceAlwaysToolStripMenuItem_Click);
            // 
            // createModifyScheduledTasktoolStripButton14
            // 
            this.createModifyScheduledTasktoolStripButton14.Name = "createModifyScheduledTasktoolStripButton14";
            this.createModifyScheduledTasktoolStripButton14.Text = "Scheduled task";
            this.createModifyScheduledTasktoolStripButton14.Click += new System.EventHandler(this.createmodifyScheduledTaskToolStripMenuItem_Click);
            // 
            // setLogonCredentialstoolStripButton15
            // 
            this.setLogonCredentialstoolStripButton15.Name = "setLogonCredentialstoolStripButton15";
            this.setLogonCredentialstoolStripButton15.Text = "Logon credentials";
            this.setLogonCredentialstoolStripButton15.Click += new System.EventHandler(this.setLogonCredentialsToolStripMenuItem_Click);
            // 
            // importNotesColumnFromFiletoolStripButton16
            // 
            this.importNotesColumnFromFiletoolStripButton16.Name = "importNotesColumnFromFiletoolStripButton16";
            this.importNotesColumnFromFiletoolStripButton16.Text = "Import notes";
            this.importNotesColumnFromFiletoolStripButton16.Click += new System.EventHandler(this.importNotesFromFileToolStripMenuItem_Click);
            // 
            // wakeOnLantoolStripButton17
            // 
            this.wakeOnLantoolStripButton17.Name = "wakeOnLantoolStripButton17";
            this.wakeOnLantoolStripButton17.Text = "Wake on LAN";
            this.wakeOnLantoolStripButton17.Click += new System.EventHandler(this.wakeOnLANrequiresMACToolStripMenuItem_Click);
            // 
            // toolStripButtonRemoteDesktopConnection
            // 
            this.toolStripButtonRemoteDesktopConnection.Name = "toolStripButtonRemoteDesktopConnection";
            this.toolStripButtonRemoteDesktopConnection.Text = "Remote desktop";
            this.toolStripButtonRemoteDesktopConnection.Click += (s, e) => this.remoteDesktopConnectionClick();
            // 
            // removeRowstoolStripButton18
            // 
            this.removeRowstoolStripButton18.Name = "removeRowstoolStripButton18";
            this.removeRowstoolStripButton18.Text = "Remove rows";
            this.removeRowstoolStripButton18.Click += new System.EventHandler(this.removeRows_Click);
            // 
            // trackBar1
            // 
            this.trackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.trackBar1.Location = new System.Drawing.Point(24, 351);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Minimum = 10;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(104, 45);
            this.trackBar1.TabIndex = 3;
            this.trackBar1.TickFrequency = 10;
            this.trackBar1.Value = 100;
            this.trackBar1.Visible = false;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // trackBar2
            // 
            this.trackBar2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.trackBar2.Location = new System.Drawing.Point(44, 351);
            this.trackBar2.Maximum = 255;
            this.trackBar2.Name = "trackBar2";
            this.trackBar2.Size = new System.Drawing.Size(104, 45);
            this.trackBar2.TabIndex = 4;
            this.trackBar2.TickFrequency = 16;
            this.trackBar2.Value = 17;
            this.trackBar2.Visible = false;
            this.trackBar2.Scroll += new System.EventHandler(this.trackBar2_Scroll);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(4, 401);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.toolTipColorPalette.SetToolTip(this.pictureBox1, "Row selection color");
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new System.Drawing.Point(24, 401);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.TabIndex = 6;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            this.pictureBox3.MouseEnter += new System.EventHandler(this.pictureBox3_MouseEnter);
            this.pictureBox3.MouseLeave += new System.EventHandler(this.pictureBox3_MouseLeave);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Location = new System.Drawing.Point(44, 401);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            this.pictureBox4.TabIndex = 7;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            this.pictureBox4.MouseEnter += new System.EventHandler(this.pictureBox4_MouseEnter);
            this.pictureBox4.MouseLeave += new System.EventHandler(this.pictureBox4_MouseLeave);
            // 
            // pictureBoxSchedulerEnabled
            // 
            this.pictureBoxSchedulerEnabled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxSchedulerEnabled.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxSchedulerEnabled.Location = new System.Drawing.Point(738, 4);
            this.pictureBoxSchedulerEnabled.Name = "pictureBoxSchedulerEnabled";
            this.pictureBoxSchedulerEnabled.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxSchedulerEnabled.TabIndex = 8;
            this.pictureBoxSchedulerEnabled.TabStop = false;
            this.toolTipSchedulerPower.SetToolTip(this.pictureBoxSchedulerEnabled, "Scheduler is on (click to turn it off)");
            this.pictureBoxSchedulerEnabled.Visible = false;
            this.pictureBoxSchedulerEnabled.Click += new System.EventHandler(this.pictureBoxSchedulerEnabled_Click);
            this.pictureBoxSchedulerEnabled.MouseEnter += new System.EventHandler(this.pictureBoxSchedulerEnabled_MouseEnter);
            this.pictureBoxSchedulerEnabled.MouseLeave += new System.EventHandler(this.pictureBoxSchedulerEnabled_MouseLeave);
            // 
            // pictureBoxSchedulerDisabled
            // 
            this.pictureBoxSchedulerDisabled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxSchedulerDisabled.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxSchedulerDisabled.Location = new System.Drawing.Point(738, 4);
            this.pictureBoxSchedulerDisabled.Name = "pictureBoxSchedulerDisabled";
            this.pictureBoxSchedulerDisabled.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxSchedulerDisabled.TabIndex = 9;
            this.pictureBoxSchedulerDisabled.TabStop = false;
            this.toolTipSchedulerPower.SetToolTip(this.pictureBoxSchedulerDisabled, "Scheduler is off (click to turn it on)");
            this.pictureBoxSchedulerDisabled.Click += new System.EventHandler(this.pictureBoxSchedulerDisabled_Click);
            this.pictureBoxSchedulerDisabled.MouseEnter += new System.EventHandler(this.pictureBoxSchedulerDisabled_MouseEnter);
            this.pictureBoxSchedulerDisabled.MouseLeave += new System.EventHandler(this.pictureBoxSchedulerDisabled_MouseLeave);
            // 
            // labelBPAd
            // 
            this.labelBPAd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelBPAd.AutoSize = true;
            this.labelBPAd.Location = new System.Drawing.Point(70, 402);
            this.labelBPAd.Name = "labelBPAd";
            this.labelBPAd.Size = new System.Drawing.Size(58, 13);
            this.labelBPAd.TabIndex = 10;
            this.labelBPAd.Text = "Sponsored:";
            // 
            // linkLabelBPAd
            // 
            this.linkLabelBPAd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelBPAd.AutoSize = true;
            this.linkLabelBPAd.Location = new System.Drawing.Point(134, 402);
            this.linkLabelBPAd.Name = "linkLabelBPAd";
            this.linkLabelBPAd.Size = new System.Drawing.Size(86, 13);
            this.linkLabelBPAd.TabIndex = 11;
            this.linkLabelBPAd.TabStop = true;
            this.linkLabelBPAd.Text = "More information";
            // 
            // linkLabelPurchase
            // 
            this.linkLabelPurchase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelPurchase.AutoSize = true;
            this.linkLabelPurchase.Location = new System.Drawing.Point(704, 402);
            this.linkLabelPurchase.Name = "linkLabelPurchase";
            this.linkLabelPurchase.Size = new System.Drawing.Size(52, 13);
            this.linkLabelPurchase.TabIndex = 12;
            this.linkLabelPurchase.TabStop = true;
            this.linkLabelPurchase.Text = "Purchase";
            this.linkLabelPurchase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelPurchase_LinkClicked);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuForSysTrayNotifyIcon;
            this.notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
            this.notifyIcon1.Text = "RemoteRebootX";
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // notifyIcon2
            // 
            this.notifyIcon2.ContextMenuStrip = this.contextMenuForSysTrayNotifyIcon;
            this.notifyIcon2.Icon = System.Drawing.SystemIcons.Application;
            this.notifyIcon2.Text = "RemoteRebootX";
            this.notifyIcon2.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.trackBar2);
            this.Controls.Add(this.pictureBoxSchedulerEnabled);
            this.Controls.Add(this.pictureBoxSchedulerDisabled);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.labelBPAd);
            this.Controls.Add(this.linkLabelBPAd);
            this.Controls.Add(this.linkLabelPurchase);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form_Main";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 24);
            this.Text = "RemoteRebootX";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_Main_MouseDown);
            this.Resize += new System.EventHandler(this.Form_Main_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.contextMenuStrip4.ResumeLayout(false);
            this.contextMenuForSysTrayNotifyIcon.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSchedulerEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSchedulerDisabled)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
