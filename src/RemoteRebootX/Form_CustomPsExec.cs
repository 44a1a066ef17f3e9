using System;
using System.Windows.Forms;

namespace RemoteRebootX
{
    public partial class Form_CustomPsExec : Form
    {
        Form_Main parentForm;                           //the calling form, whose selected rows get the command

        public Form_CustomPsExec(Form_Main frm, string command)
        {
            InitializeComponent();
            parentForm = frm;
            textBoxCommand.Text = command;
        }

        /// <summary>
        /// Writes the command (PsExec options, then the command and its arguments) into the custom
        /// PsExec column of the selected rows; it runs as "psexec \\host [credentials] command".
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            parentForm.updateDataGridView_CustomPsExecColumn(textBoxCommand.Text.Trim());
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
