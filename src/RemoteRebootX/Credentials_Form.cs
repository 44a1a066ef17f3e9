using System;
using System.Windows.Forms;

namespace RemoteRebootX
{
    public partial class Credentials_Form : Form
    {
        Form_Main parentForm;                           //the calling form, whose selected rows get the credentials

        public Credentials_Form(Form_Main frm)
        {
            InitializeComponent();
            parentForm = frm;
        }

        /// <summary>
        /// The values go to the selected rows of the parent. With integrated security the parent
        /// clears the credential cells instead, so the rows use the account running the program.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            parentForm.populateCredentialsColumns(textBoxUsername.Text.Trim(), textBoxPassword.Text, textBoxDomain.Text.Trim(), checkBoxIntegratedSecurity.Checked);
            this.Close();
            parentForm.Focus();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            parentForm.Focus();
        }

        private void checkBoxIntegratedSecurity_CheckedChanged(object sender, EventArgs e)
        {
            textBoxUsername.Enabled = !checkBoxIntegratedSecurity.Checked;
            textBoxPassword.Enabled = !checkBoxIntegratedSecurity.Checked;
            textBoxDomain.Enabled = !checkBoxIntegratedSecurity.Checked;
        }
    }
}
