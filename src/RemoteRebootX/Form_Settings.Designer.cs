namespace RemoteRebootX
{
    partial class Form_Settings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Settings));
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelLowDiskSpaceWarningThreshold = new System.Windows.Forms.Label();
            this.textBoxLowDiskSpaceWarningThreshold = new System.Windows.Forms.TextBox();
            this.checkBoxAutoStopPingingAfterReboot = new System.Windows.Forms.CheckBox();
            this.checkBoxShowSchedulerButton = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowColumnWidthResize = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowWindowWidthResize = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowWindowHeightResize = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowColumnUnHideAutomatically = new System.Windows.Forms.CheckBox();
            this.textBoxGlobalMaxColumnWidthAutoReSize = new System.Windows.Forms.TextBox();
            this.textBoxGlobalMaxWindowWidthAutoResize = new System.Windows.Forms.TextBox();
            this.checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches = new System.Windows.Forms.CheckBox();
            this.textBoxGlobalMinWindowWidthAutoResize = new System.Windows.Forms.TextBox();
            this.labelMinWindowWidthAutoResize = new System.Windows.Forms.Label();
            this.checkBoxCheckForUpdatesOnStartup = new System.Windows.Forms.CheckBox();
            this.checkBoxMinToTray = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxMinToTrayReversed = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkBoxShowGettingStartedWindow = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(149, 337);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(52, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(208, 337);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(52, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelLowDiskSpaceWarningThreshold
            // 
            this.labelLowDiskSpaceWarningThreshold.AutoSize = true;
            this.labelLowDiskSpaceWarningThreshold.Location = new System.Drawing.Point(0, 7);
            this.labelLowDiskSpaceWarningThreshold.Name = "labelLowDiskSpaceWarningThreshold";
            this.labelLowDiskSpaceWarningThreshold.Size = new System.Drawing.Size(219, 13);
            this.labelLowDiskSpaceWarningThreshold.TabIndex = 5;
            this.labelLowDiskSpaceWarningThreshold.Text = "Low C: Disk Space Warning Threshold (MB):";
            // 
            // textBoxLowDiskSpaceWarningThreshold
            // 
            this.textBoxLowDiskSpaceWarningThreshold.Location = new System.Drawing.Point(359, 18);
            this.textBoxLowDiskSpaceWarningThreshold.Name = "textBoxLowDiskSpaceWarningThreshold";
            this.textBoxLowDiskSpaceWarningThreshold.Size = new System.Drawing.Size(36, 20);
            this.textBoxLowDiskSpaceWarningThreshold.TabIndex = 6;
            // 
            // checkBoxAutoStopPingingAfterReboot
            // 
            this.checkBoxAutoStopPingingAfterReboot.AutoSize = true;
            this.checkBoxAutoStopPingingAfterReboot.Checked = true;
            this.checkBoxAutoStopPingingAfterReboot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoStopPingingAfterReboot.Location = new System.Drawing.Point(17, 238);
            this.checkBoxAutoStopPingingAfterReboot.Name = "checkBoxAutoStopPingingAfterReboot";
            this.checkBoxAutoStopPingingAfterReboot.Size = new System.Drawing.Size(205, 17);
            this.checkBoxAutoStopPingingAfterReboot.TabIndex = 7;
            this.checkBoxAutoStopPingingAfterReboot.Text = "Automatically stop pinging after reboot";
            this.checkBoxAutoStopPingingAfterReboot.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowSchedulerButton
            // 
            this.checkBoxShowSchedulerButton.AutoSize = true;
            this.checkBoxShowSchedulerButton.Checked = true;
            this.checkBoxShowSchedulerButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowSchedulerButton.Location = new System.Drawing.Point(17, 261);
            this.checkBoxShowSchedulerButton.Name = "checkBoxShowSchedulerButton";
            this.checkBoxShowSchedulerButton.Size = new System.Drawing.Size(283, 17);
            this.checkBoxShowSchedulerButton.TabIndex = 8;
            this.checkBoxShowSchedulerButton.Text = "Show scheduler button in upper right corner of window";
            this.checkBoxShowSchedulerButton.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllowColumnWidthResize
            // 
            this.checkBoxAllowColumnWidthResize.AutoSize = true;
            this.checkBoxAllowColumnWidthResize.Checked = true;
            this.checkBoxAllowColumnWidthResize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAllowColumnWidthResize.Location = new System.Drawing.Point(17, 58);
            this.checkBoxAllowColumnWidthResize.Name = "checkBoxAllowColumnWidthResize";
            this.checkBoxAllowColumnWidthResize.Size = new System.Drawing.Size(327, 17);
            this.checkBoxAllowColumnWidthResize.TabIndex = 9;
            this.checkBoxAllowColumnWidthResize.Text = "Allow RemoteRebootX to auto-resize column widths to a max of:";
            this.checkBoxAllowColumnWidthResize.UseVisualStyleBackColor = true;
            this.checkBoxAllowColumnWidthResize.CheckedChanged += new System.EventHandler(this.checkBoxAllowColumnWidthResize_CheckedChanged);
            // 
            // checkBoxAllowWindowWidthResize
            // 
            this.checkBoxAllowWindowWidthResize.AutoSize = true;
            this.checkBoxAllowWindowWidthResize.Checked = true;
            this.checkBoxAllowWindowWidthResize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAllowWindowWidthResize.Location = new System.Drawing.Point(17, 81);
            this.checkBoxAllowWindowWidthResize.Name = "checkBoxAllowWindowWidthResize";
            this.checkBoxAllowWindowWidthResize.Size = new System.Drawing.Size(342, 17);
            this.checkBoxAllowWindowWidthResize.TabIndex = 10;
            this.checkBoxAllowWindowWidthResize.Text = "Allow RemoteRebootX to auto-resize the window width to a max of:";
            this.checkBoxAllowWindowWidthResize.UseVisualStyleBackColor = true;
            this.checkBoxAllowWindowWidthResize.CheckedChanged += new System.EventHandler(this.checkBoxAllowWindowWidthResize_CheckedChanged);
            // 
            // checkBoxAllowWindowHeightResize
            // 
            this.checkBoxAllowWindowHeightResize.AutoSize = true;
            this.checkBoxAllowWindowHeightResize.Location = new System.Drawing.Point(17, 337);
            this.checkBoxAllowWindowHeightResize.Name = "checkBoxAllowWindowHeightResize";
            this.checkBoxAllowWindowHeightResize.Size = new System.Drawing.Size(330, 17);
            this.checkBoxAllowWindowHeightResize.TabIndex = 11;
            this.checkBoxAllowWindowHeightResize.Text = "Allow BatchPatch to resize the main window height automatically";
            this.checkBoxAllowWindowHeightResize.UseVisualStyleBackColor = true;
            this.checkBoxAllowWindowHeightResize.Visible = false;
            // 
            // checkBoxAllowColumnUnHideAutomatically
            // 
            this.checkBoxAllowColumnUnHideAutomatically.AutoSize = true;
            this.checkBoxAllowColumnUnHideAutomatically.Checked = true;
            this.checkBoxAllowColumnUnHideAutomatically.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAllowColumnUnHideAutomatically.Location = new System.Drawing.Point(17, 127);
            this.checkBoxAllowColumnUnHideAutomatically.Name = "checkBoxAllowColumnUnHideAutomatically";
            this.checkBoxAllowColumnUnHideAutomatically.Size = new System.Drawing.Size(286, 17);
            this.checkBoxAllowColumnUnHideAutomatically.TabIndex = 12;
            this.checkBoxAllowColumnUnHideAutomatically.Text = "Allow RemoteRebootX to unhide columns automatically";
            this.checkBoxAllowColumnUnHideAutomatically.UseVisualStyleBackColor = true;
            // 
            // textBoxGlobalMaxColumnWidthAutoReSize
            // 
            this.textBoxGlobalMaxColumnWidthAutoReSize.Location = new System.Drawing.Point(345, 3);
            this.textBoxGlobalMaxColumnWidthAutoReSize.Name = "textBoxGlobalMaxColumnWidthAutoReSize";
            this.textBoxGlobalMaxColumnWidthAutoReSize.Size = new System.Drawing.Size(36, 20);
            this.textBoxGlobalMaxColumnWidthAutoReSize.TabIndex = 13;
            // 
            // textBoxGlobalMaxWindowWidthAutoResize
            // 
            this.textBoxGlobalMaxWindowWidthAutoResize.Location = new System.Drawing.Point(345, 28);
            this.textBoxGlobalMaxWindowWidthAutoResize.Name = "textBoxGlobalMaxWindowWidthAutoResize";
            this.textBoxGlobalMaxWindowWidthAutoResize.Size = new System.Drawing.Size(36, 20);
            this.textBoxGlobalMaxWindowWidthAutoResize.TabIndex = 14;
            // 
            // checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches
            // 
            this.checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches.AutoSize = true;
            this.checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches.Checked = true;
            this.checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches.Location = new System.Drawing.Point(17, 150);
            this.checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches.Name = "checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches";
            this.checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches.Size = new System.Drawing.Size(334, 17);
            this.checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches.TabIndex = 15;
            this.checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches.Text = "Reset columns and window size when RemoteRebootX launches";
            this.checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches.UseVisualStyleBackColor = true;
            // 
            // textBoxGlobalMinWindowWidthAutoResize
            // 
            this.textBoxGlobalMinWindowWidthAutoResize.Location = new System.Drawing.Point(345, 51);
            this.textBoxGlobalMinWindowWidthAutoResize.Name = "textBoxGlobalMinWindowWidthAutoResize";
            this.textBoxGlobalMinWindowWidthAutoResize.Size = new System.Drawing.Size(36, 20);
            this.textBoxGlobalMinWindowWidthAutoResize.TabIndex = 16;
            // 
            // labelMinWindowWidthAutoResize
            // 
            this.labelMinWindowWidthAutoResize.AutoSize = true;
            this.labelMinWindowWidthAutoResize.Location = new System.Drawing.Point(19, 54);
            this.labelMinWindowWidthAutoResize.Name = "labelMinWindowWidthAutoResize";
            this.labelMinWindowWidthAutoResize.Size = new System.Drawing.Size(320, 13);
            this.labelMinWindowWidthAutoResize.TabIndex = 17;
            this.labelMinWindowWidthAutoResize.Text = "Allow RemoteRebootX to auto-resize the window width to a min of:";
            // 
            // checkBoxCheckForUpdatesOnStartup
            // 
            this.checkBoxCheckForUpdatesOnStartup.AutoSize = true;
            this.checkBoxCheckForUpdatesOnStartup.Checked = true;
            this.checkBoxCheckForUpdatesOnStartup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCheckForUpdatesOnStartup.Location = new System.Drawing.Point(3, 72);
            this.checkBoxCheckForUpdatesOnStartup.Name = "checkBoxCheckForUpdatesOnStartup";
            this.checkBoxCheckForUpdatesOnStartup.Size = new System.Drawing.Size(163, 17);
            this.checkBoxCheckForUpdatesOnStartup.TabIndex = 18;
            this.checkBoxCheckForUpdatesOnStartup.Text = "Check for updates on startup";
            this.checkBoxCheckForUpdatesOnStartup.UseVisualStyleBackColor = true;
            // 
            // checkBoxMinToTray
            // 
            this.checkBoxMinToTray.AutoSize = true;
            this.checkBoxMinToTray.Location = new System.Drawing.Point(17, 206);
            this.checkBoxMinToTray.Name = "checkBoxMinToTray";
            this.checkBoxMinToTray.Size = new System.Drawing.Size(324, 17);
            this.checkBoxMinToTray.TabIndex = 19;
            this.checkBoxMinToTray.Text = "Minimize button: Left click min to tray / right click min to taskbar";
            this.checkBoxMinToTray.UseVisualStyleBackColor = true;
            this.checkBoxMinToTray.CheckedChanged += new System.EventHandler(this.checkBoxMinToTray_CheckedChanged);
            this.checkBoxMinToTray.Click += new System.EventHandler(this.checkBoxMinToTray_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.textBoxGlobalMaxWindowWidthAutoResize);
            this.panel1.Controls.Add(this.textBoxGlobalMinWindowWidthAutoResize);
            this.panel1.Controls.Add(this.labelMinWindowWidthAutoResize);
            this.panel1.Controls.Add(this.textBoxGlobalMaxColumnWidthAutoReSize);
            this.panel1.Location = new System.Drawing.Point(12, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(387, 122);
            this.panel1.TabIndex = 20;
            // 
            // checkBoxMinToTrayReversed
            // 
            this.checkBoxMinToTrayReversed.AutoSize = true;
            this.checkBoxMinToTrayReversed.Checked = true;
            this.checkBoxMinToTrayReversed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMinToTrayReversed.Location = new System.Drawing.Point(17, 183);
            this.checkBoxMinToTrayReversed.Name = "checkBoxMinToTrayReversed";
            this.checkBoxMinToTrayReversed.Size = new System.Drawing.Size(324, 17);
            this.checkBoxMinToTrayReversed.TabIndex = 21;
            this.checkBoxMinToTrayReversed.Text = "Minimize button: Left click min to taskbar / right click min to tray";
            this.checkBoxMinToTrayReversed.UseVisualStyleBackColor = true;
            this.checkBoxMinToTrayReversed.CheckedChanged += new System.EventHandler(this.checkBoxMinToTrayReversed_CheckedChanged);
            this.checkBoxMinToTrayReversed.Click += new System.EventHandler(this.checkBoxMinToTrayReversed_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Location = new System.Drawing.Point(12, 177);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(387, 50);
            this.panel2.TabIndex = 22;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.checkBoxShowGettingStartedWindow);
            this.panel3.Controls.Add(this.checkBoxCheckForUpdatesOnStartup);
            this.panel3.Location = new System.Drawing.Point(12, 233);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(387, 94);
            this.panel3.TabIndex = 23;
            // 
            // checkBoxShowGettingStartedWindow
            // 
            this.checkBoxShowGettingStartedWindow.AutoSize = true;
            this.checkBoxShowGettingStartedWindow.Checked = true;
            this.checkBoxShowGettingStartedWindow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowGettingStartedWindow.Location = new System.Drawing.Point(3, 49);
            this.checkBoxShowGettingStartedWindow.Name = "checkBoxShowGettingStartedWindow";
            this.checkBoxShowGettingStartedWindow.Size = new System.Drawing.Size(217, 17);
            this.checkBoxShowGettingStartedWindow.TabIndex = 0;
            this.checkBoxShowGettingStartedWindow.Text = "Show 'Getting Started' window at startup";
            this.checkBoxShowGettingStartedWindow.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.labelLowDiskSpaceWarningThreshold);
            this.panel4.Location = new System.Drawing.Point(12, 12);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(387, 31);
            this.panel4.TabIndex = 24;
            // 
            // Form_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 367);
            this.Controls.Add(this.checkBoxMinToTrayReversed);
            this.Controls.Add(this.checkBoxMinToTray);
            this.Controls.Add(this.checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches);
            this.Controls.Add(this.checkBoxAllowColumnUnHideAutomatically);
            this.Controls.Add(this.checkBoxAllowWindowWidthResize);
            this.Controls.Add(this.checkBoxAllowColumnWidthResize);
            this.Controls.Add(this.checkBoxShowSchedulerButton);
            this.Controls.Add(this.checkBoxAutoStopPingingAfterReboot);
            this.Controls.Add(this.textBoxLowDiskSpaceWarningThreshold);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxAllowWindowHeightResize);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form_Settings";
            this.Text = "Settings";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelLowDiskSpaceWarningThreshold;
        private System.Windows.Forms.TextBox textBoxLowDiskSpaceWarningThreshold;
        private System.Windows.Forms.CheckBox checkBoxAutoStopPingingAfterReboot;
        private System.Windows.Forms.CheckBox checkBoxShowSchedulerButton;
        private System.Windows.Forms.CheckBox checkBoxAllowColumnWidthResize;
        private System.Windows.Forms.CheckBox checkBoxAllowWindowWidthResize;
        private System.Windows.Forms.CheckBox checkBoxAllowWindowHeightResize;
        private System.Windows.Forms.CheckBox checkBoxAllowColumnUnHideAutomatically;
        private System.Windows.Forms.TextBox textBoxGlobalMaxColumnWidthAutoReSize;
        private System.Windows.Forms.TextBox textBoxGlobalMaxWindowWidthAutoResize;
        private System.Windows.Forms.CheckBox checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches;
        private System.Windows.Forms.TextBox textBoxGlobalMinWindowWidthAutoResize;
        private System.Windows.Forms.Label labelMinWindowWidthAutoResize;
        private System.Windows.Forms.CheckBox checkBoxCheckForUpdatesOnStartup;
        private System.Windows.Forms.CheckBox checkBoxMinToTray;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBoxMinToTrayReversed;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox checkBoxShowGettingStartedWindow;
    }
}
