using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RemoteRebootX
{
    public partial class Form_CustomizeToolstrip : Form
    {
        Form_Main parentForm;                           //the calling form, whose toolbar OK changes

        /// <summary>
        /// The list is filled from the toolbar that is passed in: one entry per button, by its
        /// Text, checked where the button is shown.
        /// </summary>
        public Form_CustomizeToolstrip(Form_Main frm, ToolStrip toolStrip)
        {
            InitializeComponent();
            parentForm = frm;
            foreach (ToolStripItem item in toolStrip.Items)
            {
                checkedListBoxButtons.Items.Add(item.Text, item.Available);
            }
        }

        /// <summary>
        /// The parent shows the buttons whose Text is in the array and hides the rest. The
        /// choice is saved with the other settings when the program closes.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            List<string> checkedItems = new List<string>();
            foreach (object item in checkedListBoxButtons.CheckedItems)
            {
                checkedItems.Add(item.ToString());
            }
            parentForm.setVisibleButtonsOnToolStrip(checkedItems.ToArray());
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
