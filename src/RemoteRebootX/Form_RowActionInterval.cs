using System;
using System.Globalization;
using System.Windows.Forms;

namespace RemoteRebootX
{
    public partial class Form_RowActionInterval : Form
    {
        Form_Main parentForm;                           //the calling form, whose row action interval OK sets

        /// <summary>
        /// The current interval is passed in and shown in the box.
        /// </summary>
        public Form_RowActionInterval(Form_Main frm, int rowActionIntervalSeconds)
        {
            InitializeComponent();
            parentForm = frm;
            textBoxSeconds.Text = rowActionIntervalSeconds.ToString();
        }

        /// <summary>
        /// The value is used as Thread.Sleep(seconds * 1000) between rows, so only a whole number
        /// of seconds (0 or more) is taken; anything else is refused and the window stays open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            int seconds;
            if (!int.TryParse(textBoxSeconds.Text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out seconds))
            {
                MessageBox.Show("Please enter the number of seconds as a whole number (0 or more).", "Row Action Interval");
                return;
            }
            parentForm.rowActionIntervalSecondsGlobal = seconds;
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
