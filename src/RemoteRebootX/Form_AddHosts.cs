using System;
using System.Windows.Forms;

namespace RemoteRebootX
{
    public partial class Form_AddHosts : Form
    {
        Form_Main parentForm;                           //the calling form, so OK can hand the hosts to its grid

        public Form_AddHosts(Form_Main frm)
        {
            InitializeComponent();
            parentForm = frm;
        }

        /// <summary>
        /// The text is handed to the grid as it stands, the same way an imported host file is:
        /// one host a line (or separated by ',' ';' or a space), "host#MAC|notes" where wanted.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            parentForm.dataGridView1_Populate(textBoxHosts.Text);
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
