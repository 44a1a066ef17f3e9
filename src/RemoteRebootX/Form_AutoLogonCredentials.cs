using System;
using System.Windows.Forms;

namespace RemoteRebootX
{
    public partial class Form_AutoLogonCredentials : Form
    {
        Form_Main parentForm;                           //the calling form, whose selected hosts get the autologon keys

        public Form_AutoLogonCredentials(Form_Main frm)
        {
            InitializeComponent();
            parentForm = frm;
        }

        /// <summary>
        /// The account the selected hosts log on with at their next start; the parent writes it to
        /// their Winlogon keys.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            parentForm.insertAutologonRegistryKeysClick(textBoxUsername.Text.Trim(), textBoxPassword.Text, textBoxDomain.Text.Trim());
            this.Close();
            parentForm.Focus();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            parentForm.Focus();
        }
    }
}
