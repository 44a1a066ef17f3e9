using System;
using System.Windows.Forms;

namespace RemoteRebootX
{
    public partial class Form_LocalProcess : Form
    {
        Form_Main parentForm;                           //the calling form, whose selected rows get the command

        public Form_LocalProcess(Form_Main frm, string command)
        {
            InitializeComponent();
            parentForm = frm;
            textBoxCommand.Text = command;
        }

        /// <summary>
        /// Writes the command (a program and its arguments, run on this machine once per host)
        /// into the local process column of the selected rows.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            parentForm.updateDataGridView_LocalProcessColumn(textBoxCommand.Text.Trim());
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
