using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RemoteRebootX;

namespace RemoteRebootX.Tests
{
    /// <summary>Reaches the main window's private fields, constants and handlers, as the designer wires them.</summary>
    static class Reach
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object target, string field) => (T)target.GetType().GetField(field, All).GetValue(target);

        public static void Set(object target, string field, object value) => target.GetType().GetField(field, All).SetValue(target, value);

        public static int Const(string name) => (int)typeof(Form_Main).GetField(name, All).GetValue(null);

        public static object Call(object target, string method, params object[] args) => target.GetType().GetMethod(method, All).Invoke(target, args);

        /// <summary>The main window as Main creates it, shown (so that worker threads can Invoke on its grid).</summary>
        public static Form_Main Open()
        {
            var form = new Form_Main();
            form.showGettingStartedFormBool = false;
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static DataGridView Grid(Form_Main form) => Get<DataGridView>(form, "dataGridView1");

        public static string Cell(Form_Main form, int row, string column) => Convert.ToString(Grid(form)[Const(column), row].Value);

        /// <summary>Pumps the window's messages until done() holds; false when it never did.</summary>
        public static bool WaitFor(Func<bool> done, int seconds = 20)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > until)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>The main window with the hosts added as the add-hosts window adds them, and the given rows selected.</summary>
        public static Form_Main OpenWith(string hosts, params int[] selectedRows)
        {
            Form_Main form = Open();
            form.dataGridView1_Populate(hosts);
            Grid(form).ClearSelection();
            foreach (int row in selectedRows)
            {
                Grid(form).Rows[row].Selected = true;
            }
            return form;
        }

        /// <summary>The cell's text once a worker has written its result (not empty, not "Attempting..."), or what it holds when none came.</summary>
        public static string WaitForResult(Form_Main form, int row, string column, int seconds = 20)
        {
            WaitFor(() => Cell(form, row, column) != "" && !Cell(form, row, column).StartsWith("Attempting"), seconds);
            return Cell(form, row, column);
        }

        /// <summary>
        /// Answers the next modal window the code under test opens (a message box or a file dialog): types
        /// fileName into its file-name box, if given, and presses the button whose text starts with button.
        /// </summary>
        public static void Answer(string button, string fileName = null)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form modal in Application.OpenForms)
                {
                    if (!modal.Modal)
                    {
                        continue;
                    }
                    timer.Stop();
                    if (fileName != null)
                    {
                        Controls(modal).OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = fileName;
                    }
                    Controls(modal).OfType<Button>().First(b => b.Text.StartsWith(button)).PerformClick();
                    return;
                }
            };
            timer.Start();
        }

        static IEnumerable<Control> Controls(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
    }
}
