using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace RemoteRebootX
{
    public partial class Form_EULA : Form
    {
        Form_Main parentForm;                           //the calling form, whose eulaAccepted Accept sets
        string buildDateTime;                           //the build the agreement is accepted for

        public Form_EULA(Form_Main frm, string buildDateTime)
        {
            InitializeComponent();
            parentForm = frm;
            this.buildDateTime = buildDateTime;
        }

        /// <summary>
        /// Accepting stores this build's date as "EulaAccepted", which retrieveSettingsFromRegistry
        /// reads back, and sets it on the parent, so the parent goes on starting. The agreement is
        /// asked for again when the build changes.
        /// </summary>
        private void buttonAccept_Click(object sender, EventArgs e)
        {
            try
            {
                RegistryKey keyA;
                RegistryKey keyB;
                RegistryKey keyC;

                keyA = Registry.CurrentUser;
                keyB = keyA.CreateSubKey("Software");
                keyC = keyB.CreateSubKey("RemoteRebootX");

                keyC.SetValue("EulaAccepted", buildDateTime);
                keyC.Close();
            }
            catch (Exception f)
            {
                MessageBox.Show(f.ToString());
            }
            parentForm.eulaAccepted = buildDateTime;
            this.Close();
        }

        /// <summary>
        /// Declining leaves eulaAccepted as it was, and the parent then ends the program.
        /// </summary>
        private void buttonDecline_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
