using System;
using System.Windows.Forms;

namespace RemoteRebootX
{
    public partial class Form_GettingStarted : Form
    {
        Form_Main parentForm;                           //the calling form, whose showGettingStartedFormBool the check box sets

        /// <summary>
        /// The check box shows the parent's setting. The parent saves it to the registry with
        /// its other settings, so unchecking it keeps this window from opening at the next start.
        /// </summary>
        public Form_GettingStarted(Form_Main frm)
        {
            InitializeComponent();
            parentForm = frm;
            checkBoxShowAtStart.Checked = parentForm.showGettingStartedFormBool;
        }

        private void checkBoxShowAtStart_CheckedChanged(object sender, EventArgs e)
        {
            parentForm.showGettingStartedFormBool = checkBoxShowAtStart.Checked;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
            parentForm.Focus();
        }
    }
}
