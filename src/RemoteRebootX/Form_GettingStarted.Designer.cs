namespace RemoteRebootX
{
    partial class Form_GettingStarted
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
            this.textBoxGettingStarted = new System.Windows.Forms.TextBox();
            this.checkBoxShowAtStart = new System.Windows.Forms.CheckBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxGettingStarted
            // 
            this.textBoxGettingStarted.Location = new System.Drawing.Point(12, 12);
            this.textBoxGettingStarted.Multiline = true;
            this.textBoxGettingStarted.Name = "textBoxGettingStarted";
            this.textBoxGettingStarted.ReadOnly = true;
            this.textBoxGettingStarted.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxGettingStarted.Size = new System.Drawing.Size(410, 200);
            this.textBoxGettingStarted.TabIndex = 2;
            this.textBoxGettingStarted.TabStop = false;
            this.textBoxGettingStarted.Text = "Getting Started\r\n\r\n" +
                "1. Add hosts: File menu > Add Hosts (type or paste the host names, one per line), " +
                "or Add Hosts From File, or drag a text file onto the grid.\r\n\r\n" +
                "2. Select the rows of the hosts you want to work on (Ctrl or Shift + click for several).\r\n\r\n" +
                "3. Right-click the selected rows, or use the Actions menu or the toolbar, to choose an action: " +
                "ping, last boot time, reboot, shutdown, Windows Update, and more.\r\n\r\n" +
                "4. If the hosts need another account than the one running this program, " +
                "set logon credentials for the selected rows first.\r\n\r\n" +
                "The results of each action are shown in the row's columns.";
            // 
            // checkBoxShowAtStart
            // 
            this.checkBoxShowAtStart.AutoSize = true;
            this.checkBoxShowAtStart.Checked = true;
            this.checkBoxShowAtStart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowAtStart.Location = new System.Drawing.Point(12, 222);
            this.checkBoxShowAtStart.Name = "checkBoxShowAtStart";
            this.checkBoxShowAtStart.Size = new System.Drawing.Size(160, 17);
            this.checkBoxShowAtStart.TabIndex = 1;
            this.checkBoxShowAtStart.Text = "Show this window at start";
            this.checkBoxShowAtStart.UseVisualStyleBackColor = true;
            this.checkBoxShowAtStart.CheckedChanged += new System.EventHandler(this.checkBoxShowAtStart_CheckedChanged);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(347, 218);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // Form_GettingStarted
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 250);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.checkBoxShowAtStart);
            this.Controls.Add(this.textBoxGettingStarted);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form_GettingStarted";
            this.Text = "Getting Started";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxGettingStarted;
        private System.Windows.Forms.CheckBox checkBoxShowAtStart;
        private System.Windows.Forms.Button buttonClose;
    }
}
