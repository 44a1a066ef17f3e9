namespace RemoteRebootX
{
    partial class Form_EULA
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
            this.textBoxEULA = new System.Windows.Forms.TextBox();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.buttonDecline = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxEULA
            // 
            this.textBoxEULA.Location = new System.Drawing.Point(12, 12);
            this.textBoxEULA.Multiline = true;
            this.textBoxEULA.Name = "textBoxEULA";
            this.textBoxEULA.ReadOnly = true;
            this.textBoxEULA.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxEULA.Size = new System.Drawing.Size(410, 200);
            this.textBoxEULA.TabIndex = 2;
            this.textBoxEULA.TabStop = false;
            this.textBoxEULA.Text = "End User License Agreement\r\n\r\nYou must accept the license agreement to use RemoteRebootX. Click Accept to accept it and start the program, or Decline to close the program.";
            // 
            // buttonAccept
            // 
            this.buttonAccept.Location = new System.Drawing.Point(266, 218);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(75, 23);
            this.buttonAccept.TabIndex = 0;
            this.buttonAccept.Text = "Accept";
            this.buttonAccept.UseVisualStyleBackColor = true;
            this.buttonAccept.Click += new System.EventHandler(this.buttonAccept_Click);
            // 
            // buttonDecline
            // 
            this.buttonDecline.Location = new System.Drawing.Point(347, 218);
            this.buttonDecline.Name = "buttonDecline";
            this.buttonDecline.Size = new System.Drawing.Size(75, 23);
            this.buttonDecline.TabIndex = 1;
            this.buttonDecline.Text = "Decline";
            this.buttonDecline.UseVisualStyleBackColor = true;
            this.buttonDecline.Click += new System.EventHandler(this.buttonDecline_Click);
            // 
            // Form_EULA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 250);
            this.Controls.Add(this.buttonDecline);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.textBoxEULA);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_EULA";
            this.Text = "RemoteRebootX License Agreement";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxEULA;
        private System.Windows.Forms.Button buttonAccept;
        private System.Windows.Forms.Button buttonDecline;
    }
}
