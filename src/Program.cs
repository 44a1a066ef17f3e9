using System;
using System.Windows.Forms;

namespace RemoteRebootX
{
    static class Program
    {
        /// <summary>
        /// The start of the program: creates the main window and runs it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_Main());
        }
    }
}
