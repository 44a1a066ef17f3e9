using System;
using System.Windows.Forms;

namespace RemoteRebootX
{
    public partial class Form_CustomPatchDeployment : Form
    {
        Form_Main parentForm;                           //the calling form, whose selected rows get the patch deployment

        public Form_CustomPatchDeployment(Form_Main frm, string folder, string installer, string parameters)
        {
            InitializeComponent();
            parentForm = frm;
            textBoxFolder.Text = folder;
            textBoxInstaller.Text = installer;
            textBoxParameters.Text = parameters;
        }

        /// <summary>
        /// Writes the local folder, the installer file in it and the installer's parameters into
        /// the three patch columns of the selected rows. On execution the folder's files are copied
        /// to the target's working directory and the installer is run there with the parameters.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            parentForm.updateDataGridView_CustomPatchColumns(textBoxFolder.Text.Trim(), textBoxInstaller.Text.Trim(), textBoxParameters.Text.Trim());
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
