using System;
using System.Windows.Forms;

namespace RemoteRebootX
{
    public partial class Form_JobQueue : Form
    {
        Form_Main parentForm;                           //the calling form, whose selected rows get the queue

        public Form_JobQueue(Form_Main frm, string jobQueue)
        {
            InitializeComponent();
            parentForm = frm;
            comboBoxAction.SelectedIndex = 0;
            foreach (string job in jobQueue.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                listBoxJobQueue.Items.Add(job.Trim());
            }
        }

        private void buttonAddAction_Click(object sender, EventArgs e)
        {
            listBoxJobQueue.Items.Add(comboBoxAction.Text);
        }

        /// <summary>
        /// A wait is written as "Wait N seconds"; executeJobQueue reads N and passes it to threadWaiter.
        /// </summary>
        private void buttonAddWait_Click(object sender, EventArgs e)
        {
            listBoxJobQueue.Items.Add("Wait " + numericUpDownSeconds.Value + " seconds");
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (listBoxJobQueue.SelectedIndex >= 0)
            {
                listBoxJobQueue.Items.RemoveAt(listBoxJobQueue.SelectedIndex);
            }
        }

        /// <summary>
        /// The steps go to the job queue column of the selected rows, one a line, in the order shown.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string[] jobs = new string[listBoxJobQueue.Items.Count];
            listBoxJobQueue.Items.CopyTo(jobs, 0);
            parentForm.updateDataGridView_JobQueueColumn(string.Join("\n", jobs));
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
