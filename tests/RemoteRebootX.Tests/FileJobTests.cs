/*
 * Drives the main window's file-based host list jobs: loading hosts from a text file or a dropped
 * file, hiding selected rows, importing notes and MAC addresses, and exporting rows. Each job's
 * dialog is answered before the job is called. Every test writes its files into its own temporary
 * folder, which is deleted when xUnit disposes the test instance.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RemoteRebootX.Tests
{
    /// <summary>The host list jobs whose work sits behind a message box or a file dialog, answered as a user would.</summary>
    public class FileJobTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh folder with a
        /// unique name.
        /// </summary>
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>
        /// Writes the text to a file in the test folder and returns its path. This method's name
        /// hides System.IO.File inside the class, so the IO calls spell out the namespace.
        /// </summary>
        string File(string name, string text)
        {
            string path = Path.Combine(folder, name);
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void HostsComeFromATextFileAndFromAFileDroppedOnTheGrid()
        {
            using (Form_Main form = Reach.Open())
            {
                // Each line is a host, optionally followed by #MAC and then |note. The answer is
                // set up before the job because its Open dialog appears inside the call.
                Reach.Answer("Open", File("hosts.txt", "localhost\n127.0.0.1#00:11:22:33:44:55|first note\n"));
                form.dataGridView1_PopluateFromTextFile();
                Assert.Equal(new[] { "localhost", "127.0.0.1" }, Reach.Grid(form).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal("first note", Reach.Cell(form, 1, "NotesColumn"));

                Reach.Answer("OK"); // the evaluation notice
                // The dropped file's host is appended after the two loaded rows, so it lands at
                // index 2.
                var drop = new DataObject(DataFormats.FileDrop, new[] { File("more.txt", "::1") });
                Reach.Call(form, "dataGridView1_DragDrop", Reach.Grid(form), new DragEventArgs(drop, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
                Assert.Equal("::1", Reach.Cell(form, 2, "HostColumn"));
            }
        }

        [Fact]
        public void RemovingHidesTheSelectedRowsAndCountsThem()
        {
            using (Form_Main form = Reach.OpenWith("localhost\n127.0.0.1\n::1", 0, 2))
            {
                Reach.Answer("OK");
                // Rows 0 and 2 are selected, so both are hidden and counted, and the title shows
                // the one host left.
                form.removeRowsClick(null, EventArgs.Empty);
                Assert.Equal(new[] { false, true, false }, Reach.Grid(form).Rows.Cast<DataGridViewRow>().Select(r => r.Visible));
                Assert.Equal(2, Reach.Get<int>(form, "HiddenHosts"));
                Assert.EndsWith("(1 hosts)", form.Text);
            }
        }

        [Fact]
        public void NotesAndMacAddressesAreImportedIntoTheSelectedRowsOfTheirHosts()
        {
            using (Form_Main form = Reach.OpenWith("localhost\n127.0.0.1\n::1", 0, 1))
            {
                // The file order differs from the grid order. The ::1 line names a host whose row
                // is not selected, so that row's note must stay empty.
                Reach.Answer("Open", File("notes.txt", "127.0.0.1|second\nlocalhost|first\n::1|not selected\n"));
                form.importNotesClick();
                Reach.Answer("Open", File("macs.txt", "localhost|00:11:22:33:44:55\n"));
                form.importMACsClick();
                Assert.Equal(new[] { "first", "second", "" }, Enumerable.Range(0, 3).Select(row => Reach.Cell(form, row, "NotesColumn")));
                Assert.Equal(new[] { "00:11:22:33:44:55", "" }, Enumerable.Range(0, 2).Select(row => Reach.Cell(form, row, "macAddressColumn")));
            }
        }

        [Fact]
        public void ExportWritesTheSelectedRowsPipeDelimited()
        {
            using (Form_Main form = Reach.OpenWith("localhost|a note\n127.0.0.1\n::1", 0, 1))
            {
                string path = Path.Combine(folder, "export.txt");
                Reach.Answer("Save", path);
                form.exportRowsClick();
                string[] lines = System.IO.File.ReadAllLines(path);
                Assert.Equal("Host|Ping Reply|Reboot Result|WSUS Result|Last Boot Time|Notes", lines[0]);
                // Cells that were never set are written as "null". The data lines are sorted
                // because only their content is checked, not their order.
                Assert.Equal(new[] { "127.0.0.1|null|null|null|null|", "localhost|null|null|null|null|a note" }, lines.Skip(1).OrderBy(l => l));
            }
        }
    }
}
