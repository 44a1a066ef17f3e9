using System;
using System.Windows.Forms;

namespace RemoteRebootX
{
    public partial class Form_LogViewer : Form
    {
        /// <summary>
        /// The log of one host as read from its share: the host, the file's full path and its text.
        /// </summary>
        public Form_LogViewer(string hostname, string filePath, string logText)
        {
            InitializeComponent();
            textBoxHost.Text = hostname;
            textBoxFilePath.Text = filePath;
            textBoxLog.Text = logText.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            textBoxLog.Select(textBoxLog.TextLength, 0);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
