namespace RemoteRebootX
{
    partial class Form_JobQueue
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
            this.labelAction = new System.Windows.Forms.Label();
            this.comboBoxAction = new System.Windows.Forms.ComboBox();
            this.buttonAddAction = new System.Windows.Forms.Button();
            this.labelWait = new System.Windows.Forms.Label();
            this.numericUpDownSeconds = new System.Windows.Forms.NumericUpDown();
            this.buttonAddWait = new System.Windows.Forms.Button();
            this.listBoxJobQueue = new System.Windows.Forms.ListBox();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeconds)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAction
            // 
            this.labelAction.AutoSize = true;
            this.labelAction.Location = new System.Drawing.Point(12, 15);
            this.labelAction.Name = "labelAction";
            this.labelAction.Size = new System.Drawing.Size(40, 13);
            this.labelAction.TabIndex = 8;
            this.labelAction.Text = "Action:";
            // 
            // comboBoxAction
            // 
            this.comboBoxAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAction.FormattingEnabled = true;
            this.comboBoxAction.Items.AddRange(new object[] {
            "WSUS - download available updates",
            "WSUS - install downloaded updates",
            "WSUS - install downloaded updates + reboot if required",
            "WSUS - download and install updates",
            "WSUS - download and install updates + reboot if required",
            "WSUS - install downloaded updates + shutdown",
            "WSUS - download and install updates + shutdown",
            "Reboot (normal)",
            "Reboot (force, if required)",
            "Reboot (force always)",
            "Shutdown (normal)",
            "Shutdown (force, if required)",
            "Shutdown (force always)",
            "Wake On LAN",
            "Execute custom psexec command",
            "Execute local command",
            "Execute patch deployment",
            "WSUS - wuauclt.exe /resetauthorization /detectnow",
            "WSUS - wuauclt.exe /reportnow"});
            this.comboBoxAction.Location = new System.Drawing.Point(100, 12);
            this.comboBoxAction.Name = "comboBoxAction";
            this.comboBoxAction.Size = new System.Drawing.Size(322, 21);
            this.comboBoxAction.TabIndex = 0;
            // 
            // buttonAddAction
            // 
            this.buttonAddAction.Location = new System.Drawing.Point(428, 11);
            this.buttonAddAction.Name = "buttonAddAction";
            this.buttonAddAction.Size = new System.Drawing.Size(60, 23);
            this.buttonAddAction.TabIndex = 1;
            this.buttonAddAction.Text = "Add";
            this.buttonAddAction.UseVisualStyleBackColor = true;
            this.buttonAddAction.Click += new System.EventHandler(this.buttonAddAction_Click);
            // 
            // labelWait
            // 
            this.labelWait.AutoSize = true;
            this.labelWait.Location = new System.Drawing.Point(12, 42);
            this.labelWait.Name = "labelWait";
            this.labelWait.Size = new System.Drawing.Size(82, 13);
            this.labelWait.TabIndex = 9;
            this.labelWait.Text = "Wait (seconds):";
            // 
            // numericUpDownSeconds
            // 
            this.numericUpDownSeconds.Location = new System.Drawing.Point(100, 40);
            this.numericUpDownSeconds.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.numericUpDownSeconds.Name = "numericUpDownSeconds";
            this.numericUpDownSeconds.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownSeconds.TabIndex = 2;
            this.numericUpDownSeconds.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // buttonAddWait
            // 
            this.buttonAddWait.Location = new System.Drawing.Point(428, 38);
            this.buttonAddWait.Name = "buttonAddWait";
            this.buttonAddWait.Size = new System.Drawing.Size(60, 23);
            this.buttonAddWait.TabIndex = 3;
            this.buttonAddWait.Text = "Add";
            this.buttonAddWait.UseVisualStyleBackColor = true;
            this.buttonAddWait.Click += new System.EventHandler(this.buttonAddWait_Click);
            // 
            // listBoxJobQueue
            // 
            this.listBoxJobQueue.FormattingEnabled = true;
            this.listBoxJobQueue.Location = new System.Drawing.Point(15, 67);
            this.listBoxJobQueue.Name = "listBoxJobQueue";
            this.listBoxJobQueue.Size = new System.Drawing.Size(407, 160);
            this.listBoxJobQueue.TabIndex = 4;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(428, 67);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(60, 23);
            this.buttonRemove.TabIndex = 5;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(370, 236);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(52, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(428, 236);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(60, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Form_JobQueue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 268);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.listBoxJobQueue);
            this.Controls.Add(this.buttonAddWait);
            this.Controls.Add(this.numericUpDownSeconds);
            this.Controls.Add(this.labelWait);
            this.Controls.Add(this.buttonAddAction);
            this.Controls.Add(this.comboBoxAction);
            this.Controls.Add(this.labelAction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form_JobQueue";
            this.Text = "Create/Modify Job Queue";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeconds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelAction;
        private System.Windows.Forms.ComboBox comboBoxAction;
        private System.Windows.Forms.Button buttonAddAction;
        private System.Windows.Forms.Label labelWait;
        private System.Windows.Forms.NumericUpDown numericUpDownSeconds;
        private System.Windows.Forms.Button buttonAddWait;
        private System.Windows.Forms.ListBox listBoxJobQueue;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
