/*
 * Tests the job queue and the scheduler by driving the main window through Reach on loopback rows.
 * Each test opens a shown window with rows selected, fills the grid's job queue, local command and
 * custom PsExec cells, and starts the work the way the program does. That can be a worker thread,
 * a menu handler with its confirmation box answered, the power button or a direct scheduler pass.
 * Every check then reads a row's message cell, newest entry first, and waits for "Job Queue:
 * Finished" before comparing the whole sequence.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RemoteRebootX.Tests
{
    /// <summary>
    /// The job queue (its window and its run) and the scheduler (power button, due times, recurrence) on loopback
    /// rows; the steps are PsExec (through the psexec.exe stand-in) and local commands.
    /// </summary>
    public class JobQueueSchedulerTests
    {
        const string Format = "dddd - MM/dd/yy - HH:mm";

        // The row's messages oldest first, without their time.
        static string[] Messages(Form_Main form, int row) => Reach.Cell(form, row, "AllMessagesColumn").Split('\n').Select(l => l.Substring(10)).Reverse().ToArray();

        /// <summary>
        /// Polls all the given rows through Reach.WaitFor (20 seconds by default) and returns false
        /// rather than throwing when a row never finishes.
        /// </summary>
        static bool Finished(Form_Main form, params int[] rows) => Reach.WaitFor(() => rows.All(r => Reach.Cell(form, r, "AllMessagesColumn").Contains("Job Queue: Finished")));

        // executeJobQueue as executeJobQueueClickAction starts it after its confirmation box: on a pool thread, the column split on '\n'.
        static void RunQueue(Form_Main form, int row)
        {
            // Invoke matches these ten values to executeJobQueue's parameters by position only, so
            // their order must follow its parameter list: host from grid column 0, the row index,
            // three blanks, the local and custom PsExec commands, two blanks, then the queue
            // steps.
            object[] args = { Convert.ToString(Reach.Grid(form)[0, row].Value), row, "", "", "", Reach.Cell(form, row, "localProcessColumn"), Reach.Cell(form, row, "customPsExecColumn"), "", "", Reach.Cell(form, row, "jobQueueColumn").Split('\n') };
            // Runs off the UI thread, so results reach the grid only while the test pumps messages
            // in WaitFor.
            ThreadPool.QueueUserWorkItem(_ => Reach.Call(form, "executeJobQueue", args));
        }

        // A task set for "now" must still be due when the scheduler scans.
        static void NotInTheLastSecondsOfAMinute()
        {
            // The task time has no seconds, so a task set at 59 s could turn into a past minute
            // before the scan; at second 57 the sleep is (61 − 57) × 1000 ms, landing about one
            // second into the next minute.
            if (DateTime.Now.Second >= 57)
            {
                Thread.Sleep((61 - DateTime.Now.Second) * 1000);
            }
        }

        [Fact]
        public void JobQueueWindowWritesItsStepsOneALineAndOpensWithThemToModify()
        {
            using (Form_Main form = Reach.OpenWith("localhost 127.0.0.1", 0, 1))
            {
                // The window writes its steps into every selected row, which the check on row 1
                // below confirms.
                Reach.Call(form, "createModifyJobQueueClick");
                Form dialog = Reach.Get<Form>(form, "jobQueueForm");
                ComboBox action = Reach.Get<ComboBox>(dialog, "comboBoxAction");
                action.SelectedItem = "Execute custom psexec command";
                // A wait step is built from the seconds box and its own button, so it reads "Wait
                // 5 seconds" between the two actions.
                Reach.Call(dialog, "buttonAddAction_Click", null, EventArgs.Empty);
                Reach.Get<NumericUpDown>(dialog, "numericUpDownSeconds").Value = 5;
                Reach.Call(dialog, "buttonAddWait_Click", null, EventArgs.Empty);
                action.SelectedItem = "Reboot (normal)";
                Reach.Call(dialog, "buttonAddAction_Click", null, EventArgs.Empty);
                Reach.Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
                Assert.Equal("Execute custom psexec command\nWait 5 seconds\nReboot (normal)", Reach.Cell(form, 0, "jobQueueColumn"));
                // Rows 0 and 1 were both selected, so both must hold the same step text.
                Assert.Equal(Reach.Cell(form, 0, "jobQueueColumn"), Reach.Cell(form, 1, "jobQueueColumn"));

                Reach.Call(form, "createModifyJobQueueClick");
                dialog = Reach.Get<Form>(form, "jobQueueForm");
                // Index 1 is the wait step; reopening must load the saved steps into the list for
                // this removal to leave the two actions.
                Reach.Get<ListBox>(dialog, "listBoxJobQueue").SelectedIndex = 1;
                Reach.Call(dialog, "buttonRemove_Click", null, EventArgs.Empty);
                Reach.Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
                Assert.Equal("Execute custom psexec command\nReboot (normal)", Reach.Cell(form, 1, "jobQueueColumn"));
            }
        }

        [Fact]
        public void JobQueueRunsItsStepsInOrderEachToItsEndOnEachRow()
        {
            using (Form_Main form = Reach.OpenWith("localhost 127.0.0.1", 0, 1))
            {
                // These setters write every selected row, so both rows run the same commands.
                form.updateDataGridView_CustomPsExecColumn("cmd /c \"echo first\"");
                form.updateDataGridView_LocalProcessColumn("sh -c \"echo third\"");
                form.updateDataGridView_JobQueueColumn("Execute custom psexec command\nWait 1 seconds\nExecute local command");
                RunQueue(form, 0);
                // Both rows run at once on separate pool threads, which checks that one row's
                // steps do not leak into the other's messages.
                RunQueue(form, 1);

                Assert.True(Finished(form, 0, 1));
                // Each step's output message comes before the next "Executing" line, which shows a
                // step finishes before the next one starts.
                string[] expected = { "Job Queue: Executing: Execute custom psexec command", "Custom PsExec Command: Exit Code: 0. Output: first",
                    "Job Queue: Executing: Wait 1 seconds", "Job Queue: Waited 1 seconds",
                    "Job Queue: Executing: Execute local command", "Local Command: Exit Code: 0. Output: third", "Job Queue: Finished" };
                Assert.Equal(expected, Messages(form, 0));
                Assert.Equal(expected, Messages(form, 1));
            }
        }

        // As the Actions menu starts it, on every selected row: a cell that was never set reads as empty.
        [Fact]
        public void JobQueueFromTheMenuRunsOnEachSelectedRowThoughACellIsUnset()
        {
            using (Form_Main form = Reach.OpenWith("localhost 127.0.0.1", 0, 1))
            {
                form.rowActionIntervalSecondsGlobal = 0;
                form.updateDataGridView_LocalProcessColumn("sh -c \"echo both\"");
                form.updateDataGridView_JobQueueColumn("Execute local command");
                Reach.Grid(form)[Reach.Const("customPatchColumn"), 0].Value = null;
                // Must be armed before the call: the confirmation box is modal and blocks
                // executeJobQueueClick, and the timer fires inside that box's own message loop.
                Reach.Answer("OK");
                Reach.Call(form, "executeJobQueueClick");

                // The menu action, not RunQueue, starts these rows, so finishing on both shows it
                // walks every selected row.
                Assert.True(Finished(form, 0, 1));
                Assert.Contains("Local Command: Exit Code: 0. Output: both", Messages(form, 0));
            }
        }

        [Fact]
        public void JobQueueReportsAStepItDoesNotKnowAndGoesOnWithTheNext()
        {
            using (Form_Main form = Reach.OpenWith("localhost", 0))
            {
                form.updateDataGridView_LocalProcessColumn("sh -c \"echo next\"");
                // CRLF text and a trailing newline, as the callers' comments warn
                form.updateDataGridView_JobQueueColumn("Get last boot time\r\nExecute local command\r\n");
                // RunQueue splits only on '\n', so the steps reach the queue still ending in '\r',
                // followed by one empty step.
                RunQueue(form, 0);

                Assert.True(Finished(form, 0));
                // The messages carry no '\r' and no empty step appears, so the queue must trim
                // each step and drop blank ones.
                Assert.Equal(new[] { "Job Queue: Executing: Get last boot time", "Job Queue: Unknown step skipped: Get last boot time",
                    "Job Queue: Executing: Execute local command", "Local Command: Exit Code: 0. Output: next", "Job Queue: Finished" }, Messages(form, 0));
            }
        }

        [Fact]
        public void PowerButtonStartsTheSchedulerThatRunsTheDueJobQueueTaskAndStopsIt()
        {
            using (Form_Main form = Reach.OpenWith("localhost 127.0.0.1", 0, 1))
            {
                form.updateDataGridView_LocalProcessColumn("sh -c \"echo queued\"");
                form.updateDataGridView_JobQueueColumn("Execute local command");
                NotInTheLastSecondsOfAMinute();
                // The time is formatted to the current minute, so the scheduler finds the task due
                // on its first scan.
                form.populateTaskColumn("Execute job queue", "None", DateTime.Now.ToString(Format));
                PictureBox on = Reach.Get<PictureBox>(form, "pictureBoxSchedulerEnabled");
                PictureBox off = Reach.Get<PictureBox>(form, "pictureBoxSchedulerDisabled");
                form.Width += 100; // moves the shown button with its anchor, not the hidden one

                // Turning the scheduler on must start its scan: the assertions that follow see the
                // queued job finish on both selected rows.
                Reach.Call(form, "pictureBoxSchedulerDisabled_Click", off, EventArgs.Empty);
                Assert.True(on.Visible);
                Assert.Equal(off.Location, on.Location);
                Assert.True(Finished(form, 0, 1));
                Assert.Contains("Local Command: Exit Code: 0. Output: queued", Messages(form, 1));
                // Once a task has run, its time cell on row 0 is greyed.
                Assert.Equal(Color.Gray, Reach.Grid(form)[Reach.Const("ScheduledTaskTimeColumn"), 0].Style.ForeColor);

                Reach.Call(form, "pictureBoxSchedulerEnabled_Click", on, EventArgs.Empty);
                Assert.True(off.Visible);
                // Checks the internal flag as well as the icon, since hiding the button alone
                // would not stop the scans.
                Assert.False(Reach.Get<bool>(form, "schedulerIsEnabledBool"));
            }
        }

        // Due this minute: runs and moves on by a day, a week, a month. Not run: a daily task whose date is not yet
        // reached, a one-off whose minute has passed.
        [Fact]
        public void DueTasksRunAndMoveOnByTheirRecurrenceOthersWait()
        {
            // No rows are selected yet; SelectAll below makes the local command setter fill all
            // five.
            using (Form_Main form = Reach.OpenWith("127.0.0.1 127.0.0.2 127.0.0.3 127.0.0.4 127.0.0.5"))
            {
                DataGridView grid = Reach.Grid(form);
                grid.SelectAll();
                form.updateDataGridView_LocalProcessColumn("sh -c \"echo ran\"");
                NotInTheLastSecondsOfAMinute();
                DateTime now = DateTime.Now;
                // Rows 0–2 are due this minute with daily, weekly and monthly recurrence, row 3 is
                // daily but a day ahead, and row 4 is a one-off from the minute before.
                string[,] tasks = { { "Daily", now.ToString(Format) }, { "Weekly", now.ToString(Format) }, { "Monthly", now.ToString(Format) },
                    { "Daily", now.AddDays(1).ToString(Format) }, { "None", now.AddMinutes(-1).ToString(Format) } };
                for (int row = 0; row < 5; row++)
                {
                    grid[Reach.Const("ScheduledTaskActionColumn"), row].Value = "Execute local command";
                    grid[Reach.Const("taskRecurrenceColumn"), row].Value = tasks[row, 0];
                    grid[Reach.Const("ScheduledTaskTimeColumn"), row].Value = tasks[row, 1];
                }

                // A single direct pass over the grid, so no timer is running and each task can run
                // at most once.
                Reach.Call(form, "scheduler", grid);

                // Due recurring rows move on from the current minute, for example a weekly task
                // due now moves to the same weekday and minute seven days on; rows 3 and 4 keep
                // their text unchanged.
                Assert.Equal(new[] { now.AddDays(1), now.AddDays(7), now.AddMonths(1), now.AddDays(1), now.AddMinutes(-1) }.Select(t => t.ToString(Format)),
                    Enumerable.Range(0, 5).Select(row => Reach.Cell(form, row, "ScheduledTaskTimeColumn")));
                Assert.True(Reach.WaitFor(() => Enumerable.Range(0, 3).All(row => Reach.Cell(form, row, "AllMessagesColumn").Contains("Output: ran"))));
                // Concatenating the two cells gives an empty string only when neither row ran
                // anything.
                Assert.Equal("", Reach.Cell(form, 3, "AllMessagesColumn") + Reach.Cell(form, 4, "AllMessagesColumn"));
            }
        }
    }
}
