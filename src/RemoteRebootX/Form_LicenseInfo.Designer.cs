namespace RemoteRebootX
{
    partial class Form_LicenseInfo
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
            this.labelFirstName = new System.Windows.Forms.Label();
            this.labelLicenseKey = new System.Windows.Forms.Label();
            this.textBoxFirstName = new System.Windows.Forms.TextBox();
            this.textBoxLicenseKey = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.textBoxLastName = new System.Windows.Forms.TextBox();
            this.labelLastName = new System.Windows.Forms.Label();
            this.labelThankYouForPurchasing = new System.Windows.Forms.Label();
            this.labelLicensedTo = new System.Windows.Forms.Label();
            this.labelFirstNameLastName = new System.Windows.Forms.Label();
            this.labelLicenseType = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelFirstName
            // 
            this.labelFirstName.AutoSize = true;
            this.labelFirstName.Location = new System.Drawing.Point(12, 13);
            this.labelFirstName.Name = "labelFirstName";
            this.labelFirstName.Size = new System.Drawing.Size(60, 13);
            this.labelFirstName.TabIndex = 4;
            this.labelFirstName.Text = "First Name:";
            // 
            // labelLicenseKey
            // 
            this.labelLicenseKey.AutoSize = true;
            this.labelLicenseKey.Location = new System.Drawing.Point(12, 65);
            this.labelLicenseKey.Name = "labelLicenseKey";
            this.labelLicenseKey.Size = new System.Drawing.Size(68, 13);
            this.labelLicenseKey.TabIndex = 6;
            this.labelLicenseKey.Text = "License Key:";
            // 
            // textBoxFirstName
            // 
            this.textBoxFirstName.Location = new System.Drawing.Point(85, 10);
            this.textBoxFirstName.Name = "textBoxFirstName";
            this.textBoxFirstName.Size = new System.Drawing.Size(196, 20);
            this.textBoxFirstName.TabIndex = 0;
            // 
            // textBoxLicenseKey
            // 
            this.textBoxLicenseKey.Location = new System.Drawing.Point(85, 62);
            this.textBoxLicenseKey.Name = "textBoxLicenseKey";
            this.textBoxLicenseKey.Size = new System.Drawing.Size(196, 20);
            this.textBoxLicenseKey.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(15, 88);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(266, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBoxLastName
            // 
            this.textBoxLastName.Location = new System.Drawing.Point(85, 36);
            this.textBoxLastName.Name = "textBoxLastName";
            this.textBoxLastName.Size = new System.Drawing.Size(196, 20);
            this.textBoxLastName.TabIndex = 1;
            // 
            // labelLastName
            // 
            this.labelLastName.AutoSize = true;
            this.labelLastName.Location = new System.Drawing.Point(12, 39);
            this.labelLastName.Name = "labelLastName";
            this.labelLastName.Size = new System.Drawing.Size(61, 13);
            this.labelLastName.TabIndex = 5;
            this.labelLastName.Text = "Last Name:";
            // 
            // labelThankYouForPurchasing
            // 
            this.labelThankYouForPurchasing.AutoSize = true;
            this.labelThankYouForPurchasing.Location = new System.Drawing.Point(53, 35);
            this.labelThankYouForPurchasing.Name = "labelThankYouForPurchasing";
            this.labelThankYouForPurchasing.Size = new System.Drawing.Size(213, 13);
            this.labelThankYouForPurchasing.TabIndex = 7;
            this.labelThankYouForPurchasing.Text = "Thank you for purchasing RemoteRebootX!";
            this.labelThankYouForPurchasing.Visible = false;
            // 
            // labelLicensedTo
            // 
            this.labelLicensedTo.AutoSize = true;
            this.labelLicensedTo.Location = new System.Drawing.Point(53, 55);
            this.labelLicensedTo.Name = "labelLicensedTo";
            this.labelLicensedTo.Size = new System.Drawing.Size(69, 13);
            this.labelLicensedTo.TabIndex = 8;
            this.labelLicensedTo.Text = "Licensed To:";
            this.labelLicensedTo.Visible = false;
            // 
            // labelFirstNameLastName
            // 
            this.labelFirstNameLastName.AutoSize = true;
            this.labelFirstNameLastName.Location = new System.Drawing.Point(120, 55);
            this.labelFirstNameLastName.Name = "labelFirstNameLastName";
            this.labelFirstNameLastName.Size = new System.Drawing.Size(124, 13);
            this.labelFirstNameLastName.TabIndex = 9;
            this.labelFirstNameLastName.Text = "labelFirstNameLastName";
            this.labelFirstNameLastName.Visible = false;
            // 
            // labelLicenseType
            // 
            this.labelLicenseType.AutoSize = true;
            this.labelLicenseType.Location = new System.Drawing.Point(53, 75);
            this.labelLicenseType.Name = "labelLicenseType";
            this.labelLicenseType.Size = new System.Drawing.Size(90, 13);
            this.labelLicenseType.TabIndex = 10;
            this.labelLicenseType.Text = "labelLicenseType";
            this.labelLicenseType.Visible = false;
            // 
            // Form_LicenseInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 121);
            this.Controls.Add(this.labelLicenseType);
            this.Controls.Add(this.labelFirstNameLastName);
            this.Controls.Add(this.labelLicensedTo);
            this.Controls.Add(this.labelThankYouForPurchasing);
            this.Controls.Add(this.textBoxLastName);
            this.Controls.Add(this.labelLastName);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBoxLicenseKey);
            this.Controls.Add(this.textBoxFirstName);
            this.Controls.Add(this.labelLicenseKey);
            this.Controls.Add(this.labelFirstName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form_LicenseInfo";
            this.Text = "RemoteRebootX License Info";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelFirstName;
        private System.Windows.Forms.Label labelLicenseKey;
        private System.Windows.Forms.TextBox textBoxFirstName;
        private System.Windows.Forms.TextBox textBoxLicenseKey;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBoxLastName;
        private System.Windows.Forms.Label labelLastName;
        private System.Windows.Forms.Label labelThankYouForPurchasing;
        private System.Windows.Forms.Label labelLicensedTo;
        private System.Windows.Forms.Label labelFirstNameLastName;
        private System.Windows.Forms.Label labelLicenseType;
    }
}
