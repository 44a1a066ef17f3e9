using System;
using System.Windows.Forms;

namespace RemoteRebootX
{
    public partial class Form_WakeOnLanBroadcastAddressAndPort : Form
    {
        Form_Main parentForm;                           //the calling form, whose selected rows get the address and port

        public Form_WakeOnLanBroadcastAddressAndPort(Form_Main frm)
        {
            InitializeComponent();
            parentForm = frm;
        }

        /// <summary>
        /// Writes "address:port" into column 2 of the selected rows. wakeOnLan splits that value
        /// on ':' and reads the port with Convert.ToInt32, so the port must be a number.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            int port;
            if (!int.TryParse(textBoxPort.Text.Trim(), out port))
            {
                MessageBox.Show("Please enter the port as a number.", "Wake On LAN");
                return;
            }
            parentForm.updateDataGridView_WakeOnLanBroadcastAndPortColumn(textBoxBroadcastAddress.Text.Trim() + ":" + port.ToString());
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
