namespace RemoteRebootX
{
    partial class Form_CustomPatchDeployment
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
            this.labelFolder = new System.Windows.Forms.Label();
            this.labelInstaller = new System.Windows.Forms.Label();
            this.labelParameters = new System.Windows.Forms.Label();
            this.textBoxFolder = new System.Windows.Forms.TextBox();
            this.textBoxInstaller = new System.Windows.Forms.TextBox();
            this.textBoxParameters = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFolder
            // 
            this.labelFolder.AutoSize = true;
            this.labelFolder.Location = new System.Drawing.Point(12, 13);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Size = new System.Drawing.Size(73, 13);
            this.labelFolder.TabIndex = 5;
            this.labelFolder.Text = "Patch folder:";
            // 
            // labelInstaller
            // 
            this.labelInstaller.AutoSize = true;
            this.labelInstaller.Location = new System.Drawing.Point(12, 39);
            this.labelInstaller.Name = "labelInstaller";
            this.labelInstaller.Size = new System.Drawing.Size(70, 13);
            this.labelInstaller.TabIndex = 6;
            this.labelInstaller.Text = "Installer file:";
            // 
            // labelParameters
            // 
            this.labelParameters.AutoSize = true;
            this.labelParameters.Location = new System.Drawing.Point(12, 65);
            this.labelParameters.Name = "labelParameters";
            this.labelParameters.Size = new System.Drawing.Size(63, 13);
            this.labelParameters.TabIndex = 7;
            this.labelParameters.Text = "Parameters:";
            // 
            // textBoxFolder
            // 
            this.textBoxFolder.Location = new System.Drawing.Point(91, 10);
            this.textBoxFolder.Name = "textBoxFolder";
            this.textBoxFolder.Size = new System.Drawing.Size(337, 20);
            this.textBoxFolder.TabIndex = 0;
            // 
            // textBoxInstaller
            // 
            this.textBoxInstaller.Location = new System.Drawing.Point(91, 36);
            this.textBoxInstaller.Name = "textBoxInstaller";
            this.textBoxInstaller.Size = new System.Drawing.Size(337, 20);
            this.textBoxInstaller.TabIndex = 1;
            // 
            // textBoxParameters
            // 
            this.textBoxParameters.Location = new System.Drawing.Point(91, 62);
            this.textBoxParameters.Name = "textBoxParameters";
            this.textBoxParameters.Size = new System.Drawing.Size(337, 20);
            this.textBoxParameters.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(318, 88);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(52, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(376, 88);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(52, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Form_CustomPatchDeployment
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 120);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxParameters);
            this.Controls.Add(this.textBoxInstaller);
            this.Controls.Add(this.textBoxFolder);
            this.Controls.Add(this.labelParameters);
            this.Controls.Add(this.labelInstaller);
            this.Controls.Add(this.labelFolder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form_CustomPatchDeployment";
            this.Text = "Patch Deployment";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelFolder;
        private System.Windows.Forms.Label labelInstaller;
        private System.Windows.Forms.Label labelParameters;
        private System.Windows.Forms.TextBox textBoxFolder;
        private System.Windows.Forms.TextBox textBoxInstaller;
        private System.Windows.Forms.TextBox textBoxParameters;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
