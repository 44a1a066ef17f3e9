/*
 * Checks that the main window's grid columns line up with the index constants that the rest of the
 * program and the tests use to reach them. A window is built but not shown, its grid is read
 * through Reach, and the column names are compared in order. Three of the constants are then
 * matched against the designer fields they should point to.
 */
using System.Linq;
using System.Windows.Forms;
using RemoteRebootX;
using Xunit;

namespace RemoteRebootX.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowHasItsColumnsInTheOrderOfTheConstants()
        {
            // The columns already exist after the constructor, so the window is never shown.
            using (var form = new Form_Main())
            {
                var grid = Reach.Get<DataGridView>(form, "dataGridView1");
                string[] expected = { "columnHost", "columnMACAddress", "columnWakeOnLANBroadcastAndPort", "columnPingReply",
                    "columnRebootMessages", "columnWSUSMessages", "columnWSUSInstallationProgress", "columnPingCheckBox",
                    "columnLastBootTime", "columnSQLStatus", "columnUserName", "columnPassword", "columnDomain",
                    "columnLogonAccount", "columnJobQueue", "columnDiskSpace", "columnServices", "PatchDeployment",
                    "PatchInstallerFile", "PatchParamaters", "columnCustomPsExec", "columnLocalProcess", "columnScheduledTask",
                    "columnScheduledTime", "columnTaskRecurrence", "columnAllMessages", "columnNotes", "columnRebootCheckBox" };
                // Each name's position is the index that the matching constant must hold, for
                // example columnWSUSMessages at 5 and columnWSUSInstallationProgress at 6.
                Assert.Equal(expected, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToArray());
                // Comparing a constant-indexed column with the designer's field catches a constant
                // that is right in number but points at another column.
                Assert.Equal(grid.Columns[Reach.Const("progressBarColumn")], Reach.Get<object>(form, "columnWSUSInstallationProgress"));
                Assert.Equal(grid.Columns[Reach.Const("diskSpaceColumn")], Reach.Get<object>(form, "columnDiskSpace"));
                Assert.Equal(grid.Columns[Reach.Const("RebootCheckBoxColumn")], Reach.Get<object>(form, "columnRebootCheckBox"));
            }
        }
    }
}
