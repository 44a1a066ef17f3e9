namespace RemoteRebootX
{
    partial class Form_AddHosts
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
            this.labelHosts = new System.Windows.Forms.Label();
            this.textBoxHosts = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHosts
            // 
            this.labelHosts.AutoSize = true;
            this.labelHosts.Location = new System.Drawing.Point(12, 9);
            this.labelHosts.Name = "labelHosts";
            this.labelHosts.Size = new System.Drawing.Size(300, 26);
            this.labelHosts.TabIndex = 3;
            this.labelHosts.Text = "Type or paste the hosts, one per line.\r\nOptional: host#MACaddress|notes";
            // 
            // textBoxHosts
            // 
            this.textBoxHosts.AcceptsReturn = true;
            this.textBoxHosts.Location = new System.Drawing.Point(15, 41);
            this.textBoxHosts.Multiline = true;
            this.textBoxHosts.Name = "textBoxHosts";
            this.textBoxHosts.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxHosts.Size = new System.Drawing.Size(300, 220);
            this.textBoxHosts.TabIndex = 0;
            this.textBoxHosts.WordWrap = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(205, 267);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(52, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(263, 267);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(52, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Form_AddHosts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(327, 299);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxHosts);
            this.Controls.Add(this.labelHosts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form_AddHosts";
            this.Text = "Add Hosts";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelHosts;
        private System.Windows.Forms.TextBox textBoxHosts;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
