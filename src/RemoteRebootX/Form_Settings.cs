/*
 * Shows the main form's settings in a dialog and writes them back when OK is pressed. The
 * constructor copies the current values into the text boxes and check boxes, then sets which width
 * boxes are read-only. The OK handler checks all four numeric fields first and returns, leaving
 * the dialog open, at the first bad one. Only after every field passes does it write the values to
 * the main form, apply any resizing right away and save to the registry. Cancel just closes the
 * dialog, so nothing typed is written back.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Media;

namespace RemoteRebootX
{
    public partial class Form_Settings : Form
    {
        /// <summary>
        /// The main form is both the source of the values shown and the target of every write in
        /// the OK handler.
        /// </summary>
        private Form_Main parentForm;

        /// <summary>
        /// The low disk threshold comes in as an argument, not from the main form, but OK writes it
        /// back to the main form's globalCDriveSpaceWarningThreshold.
        /// </summary>
        public Form_Settings(Form_Main frm, int lowDiskWarningThreshold)
        {
            InitializeComponent();
            parentForm                                      =   frm;
            textBoxGlobalMaxColumnWidthAutoReSize.Text      =   parentForm.globalMaxColumnWidthAllowedToBeSetByAutoSizeColumnWidths.ToString();
            textBoxGlobalMaxWindowWidthAutoResize.Text      =   parentForm.globalMaxWindoWidthAllowedToBeSetByAutoSizeWindowWidth.ToString();
            textBoxGlobalMinWindowWidthAutoResize.Text      =   parentForm.globalMinWindowWidthForAutoResize.ToString();
            // The update check box is only hidden. It is still loaded further down and written
            // back on OK, so the stored value is kept unchanged when the user cannot see it.
            if (parentForm.isAPTversion == true)
            {
                checkBoxCheckForUpdatesOnStartup.Visible    =   false;
            }
            if (parentForm.autoPingStop == true)
            {
                checkBoxAutoStopPingingAfterReboot.Checked      =   true;
                checkBoxAutoStopPingingAfterReboot.CheckState   =   CheckState.Checked;
            }
            else
            {
                checkBoxAutoStopPingingAfterReboot.Checked      =   false;
                checkBoxAutoStopPingingAfterReboot.CheckState   =   CheckState.Unchecked;
            }
            // Exactly one of the two minimize check boxes is checked here. The Click handlers
            // below depend on this to keep them opposite.
            if (parentForm.minToSystemTrayAsDefaultLeftClick == true)
            {
                checkBoxMinToTray.Checked                       =   true;
                checkBoxMinToTray.CheckState                    =   CheckState.Checked;
                checkBoxMinToTrayReversed.Checked               =   false;
                checkBoxMinToTrayReversed.CheckState            =   CheckState.Unchecked;
            }
            else
            {
                checkBoxMinToTray.Checked                       =   false;
                checkBoxMinToTray.CheckState                    =   CheckState.Unchecked;
                checkBoxMinToTrayReversed.Checked               =   true;
                checkBoxMinToTrayReversed.CheckState            =   CheckState.Checked;
            }
            if (parentForm.showGettingStartedFormBool == true)
            {
                checkBoxShowGettingStartedWindow.Checked        =   true;
                checkBoxShowGettingStartedWindow.CheckState     =   CheckState.Checked;
            }
            else
            {
                checkBoxShowGettingStartedWindow.Checked        =   false;
                checkBoxShowGettingStartedWindow.CheckState     =   CheckState.Unchecked;
            }
            if (parentForm.schedulerButtonIsVisible == true)
            {
                checkBoxShowSchedulerButton.Checked             =   true;
                checkBoxShowSchedulerButton.CheckState          =   CheckState.Checked;
            }
            else
            {
                checkBoxShowSchedulerButton.Checked             =   false;
                checkBoxShowSchedulerButton.CheckState          =   CheckState.Unchecked;
            }
            if (parentForm.autoSizeColumnWidthBool == true)
            {
                checkBoxAllowColumnWidthResize.Checked          =   true;
                checkBoxAllowColumnWidthResize.CheckState       =   CheckState.Checked;
            }
            else
            {
                checkBoxAllowColumnWidthResize.Checked          =   false;
                checkBoxAllowColumnWidthResize.CheckState       =   CheckState.Unchecked;
            }
            if (parentForm.autoSizeWindowWidthBool == true)
            {
                checkBoxAllowWindowWidthResize.Checked          =   true;
                checkBoxAllowWindowWidthResize.CheckState       =   CheckState.Checked;
            }
            else
            {
                checkBoxAllowWindowWidthResize.Checked          =   false;
                checkBoxAllowWindowWidthResize.CheckState       =   CheckState.Unchecked;
            }
            // This check box is hidden in the designer, so the user cannot change it. Loading and
            // saving it passes the stored value through unchanged.
            if (parentForm.autoSizeWindowHeightBool == true)
            {
                checkBoxAllowWindowHeightResize.Checked         =   true;
                checkBoxAllowWindowHeightResize.CheckState      =   CheckState.Checked;
            }
            else
            {
                checkBoxAllowWindowHeightResize.Checked         =   false;
                checkBoxAllowWindowHeightResize.CheckState      =   CheckState.Unchecked;
            }
            if (parentForm.autoUnHideColumnsBool == true)
            {
                checkBoxAllowColumnUnHideAutomatically.Checked      =   true;
                checkBoxAllowColumnUnHideAutomatically.CheckState   =   CheckState.Checked;
            }
            else
            {
                checkBoxAllowColumnUnHideAutomatically.Checked      =   false;
                checkBoxAllowColumnUnHideAutomatically.CheckState   =   CheckState.Unchecked;
            }
            if (parentForm.autoResizeWindowAndResetColumnsOnLaunchBool == true)
            {
                checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches.Checked =   true;
                checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches.CheckState  =   CheckState.Checked;
            }
            else
            {
                checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches.Checked =   false;
                checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches.CheckState  =   CheckState.Unchecked;
            }
            if (parentForm.checkForUpdatesOnStartupBool == true)
            {
                checkBoxCheckForUpdatesOnStartup.Checked        =   true;
                checkBoxCheckForUpdatesOnStartup.CheckState     =   CheckState.Checked;
            }
            else
            {
                checkBoxCheckForUpdatesOnStartup.Checked        =   false;
                checkBoxCheckForUpdatesOnStartup.CheckState     =   CheckState.Unchecked;
            }
            // These calls must come after the check boxes are loaded. The designer starts both
            // resize boxes checked, so if the stored value is also true, setting Checked fires no
            // CheckedChanged event. Without these calls, nothing would set the text boxes'
            // read-only state in that case.
            setReadOnlyBitForMaxColumnWidthTextBox();
            setReadOnlyBitForMaxWindowWidthTextBox();
            textBoxLowDiskSpaceWarningThreshold.Text = lowDiskWarningThreshold.ToString();
        }
        private void setReadOnlyBitForMaxColumnWidthTextBox()
        {
            if (checkBoxAllowColumnWidthResize.Checked) { textBoxGlobalMaxColumnWidthAutoReSize.ReadOnly = false; } else { textBoxGlobalMaxColumnWidthAutoReSize.ReadOnly = true; }
        }
        private void setReadOnlyBitForMaxWindowWidthTextBox()
        {
            // One check box governs both the max and min window width boxes. Unchecking it locks
            // both; checking it unlocks both.
            if (checkBoxAllowWindowWidthResize.Checked) { textBoxGlobalMaxWindowWidthAutoResize.ReadOnly = false; textBoxGlobalMinWindowWidthAutoResize.ReadOnly = false; } else { textBoxGlobalMaxWindowWidthAutoResize.ReadOnly = true; textBoxGlobalMinWindowWidthAutoResize.ReadOnly = true; }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.ShowDialog();
        }

        /// <summary>
        /// Closes without copying anything to the main form. Any edits in the dialog are dropped.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            parentForm.Focus();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Each loop rejects a field at its first non-digit character. For example, "12a" fails
            // at 'a', and "-5" fails at '-', so negative values are refused. An empty field makes
            // the loop run zero times and passes.
            for (int i = 0; i < textBoxLowDiskSpaceWarningThreshold.Text.Length; i++) { if (Char.IsNumber(textBoxLowDiskSpaceWarningThreshold.Text[i]) == false) { MessageBox.Show("Value for 'textBoxLowDiskSpaceWarningThreshold' must be a number"); return; } }
            for (int i = 0; i < textBoxGlobalMaxColumnWidthAutoReSize.Text.Length; i++) { if (Char.IsNumber(textBoxGlobalMaxColumnWidthAutoReSize.Text[i]) == false) { MessageBox.Show("Value for 'textBoxGlobalMaxColumnWidthAutoReSize' must be a number"); return; } }
            for (int i = 0; i < textBoxGlobalMaxWindowWidthAutoResize.Text.Length; i++) { if (Char.IsNumber(textBoxGlobalMaxWindowWidthAutoResize.Text[i]) == false) { MessageBox.Show("Value for 'textBoxGlobalMaxWindowWidthAutoResize' must be a number"); return; } }
            for (int i = 0; i < textBoxGlobalMinWindowWidthAutoResize.Text.Length; i++) { if (Char.IsNumber(textBoxGlobalMinWindowWidthAutoResize.Text[i]) == false) { MessageBox.Show("Value for 'textBoxGlobalMinWindowWidthAutoResize' must be a number"); return; } }
            // An empty field gets past the digit loops, so this line stops the save. It returns
            // with no message, leaving the dialog open and the main form unchanged.
            if (textBoxLowDiskSpaceWarningThreshold.Text == "" || textBoxGlobalMaxColumnWidthAutoReSize.Text == "" || textBoxGlobalMaxWindowWidthAutoResize.Text == "" || textBoxGlobalMinWindowWidthAutoResize.Text == "") { return; }
            // Char.IsNumber also accepts non-ASCII digits such as Arabic-Indic ones, and a long
            // digit string can be larger than Int32.MaxValue. Convert.ToInt32 throws on either, so
            // each field must also parse as an Int32 before any value is written.
            int parsed;
            if (!Int32.TryParse(textBoxLowDiskSpaceWarningThreshold.Text, out parsed)) { MessageBox.Show("Value for 'textBoxLowDiskSpaceWarningThreshold' must be a number"); return; }
            if (!Int32.TryParse(textBoxGlobalMaxColumnWidthAutoReSize.Text, out parsed)) { MessageBox.Show("Value for 'textBoxGlobalMaxColumnWidthAutoReSize' must be a number"); return; }
            if (!Int32.TryParse(textBoxGlobalMaxWindowWidthAutoResize.Text, out parsed)) { MessageBox.Show("Value for 'textBoxGlobalMaxWindowWidthAutoResize' must be a number"); return; }
            if (!Int32.TryParse(textBoxGlobalMinWindowWidthAutoResize.Text, out parsed)) { MessageBox.Show("Value for 'textBoxGlobalMinWindowWidthAutoResize' must be a number"); return; }
            // Convert.ToInt32 cannot throw here, because TryParse has just accepted the same text.
            parentForm.globalCDriveSpaceWarningThreshold = Convert.ToInt32(textBoxLowDiskSpaceWarningThreshold.Text);
            parentForm.globalMaxColumnWidthAllowedToBeSetByAutoSizeColumnWidths = Convert.ToInt32(textBoxGlobalMaxColumnWidthAutoReSize.Text);
            parentForm.globalMaxWindoWidthAllowedToBeSetByAutoSizeWindowWidth = Convert.ToInt32(textBoxGlobalMaxWindowWidthAutoResize.Text);
            parentForm.globalMinWindowWidthForAutoResize = Convert.ToInt32(textBoxGlobalMinWindowWidthAutoResize.Text);
            if (checkBoxShowGettingStartedWindow.Checked == true) { parentForm.showGettingStartedFormBool = true; }
            if (checkBoxShowGettingStartedWindow.Checked == false) { parentForm.showGettingStartedFormBool = false; }
            // Auto-stop pinging goes through the main form's enable and disable methods instead of
            // a field. The constructor reads the result back from autoPingStop.
            if (checkBoxAutoStopPingingAfterReboot.Checked == true) { parentForm.enableAutoStopPing(); }
            if (checkBoxAutoStopPingingAfterReboot.Checked == false) { parentForm.disableAutoStopPing(); }
            // Only the left-click-to-tray box is stored. The reversed box is always its opposite,
            // so its state is implied.
            if (checkBoxMinToTray.Checked == true) { parentForm.minToSystemTrayAsDefaultLeftClick = true; }
            if (checkBoxMinToTray.Checked == false) { parentForm.minToSystemTrayAsDefaultLeftClick = false; }
            if (checkBoxShowSchedulerButton.Checked == true) { parentForm.showSchedulerButton(); }
            if (checkBoxShowSchedulerButton.Checked == false) { parentForm.hideSchedulerButton(); }
            // The flag and the new max width have both been set before autoSizeColumnWidths runs,
            // so the resize happens at once with the new limit. For example, a max of 200 entered
            // here applies to this call.
            if (checkBoxAllowColumnWidthResize.Checked == true) { parentForm.autoSizeColumnWidthBool = true; parentForm.autoSizeColumnWidths(); }
            if (checkBoxAllowColumnWidthResize.Checked == false) { parentForm.autoSizeColumnWidthBool = false; }
            // The window width limits were written a few lines above, so autoSizeWindowWidth uses
            // the new max and min as soon as it runs.
            if (checkBoxAllowWindowWidthResize.Checked == true) { parentForm.autoSizeWindowWidthBool = true; parentForm.autoSizeWindowWidth(); } else { parentForm.autoSizeWindowWidthBool = false; }
            if (checkBoxAllowWindowHeightResize.Checked == true) { parentForm.autoSizeWindowHeightBool = true; parentForm.autoSizeWindowHeight(); } else { parentForm.autoSizeWindowHeightBool = false; }
            if (checkBoxAllowColumnUnHideAutomatically.Checked == true) { parentForm.autoUnHideColumnsBool = true; } else { parentForm.autoUnHideColumnsBool = false; }
            if (checkBoxResetColumnsAndWindowSizeWhenBatchPatchLaunches.Checked == true) { parentForm.autoResizeWindowAndResetColumnsOnLaunchBool = true; } else { parentForm.autoResizeWindowAndResetColumnsOnLaunchBool = false; }
            if (checkBoxCheckForUpdatesOnStartup.Checked == true) { parentForm.checkForUpdatesOnStartupBool = true; } else { parentForm.checkForUpdatesOnStartupBool = false; }
            // Runs after every field on the main form is updated, so the registry receives the
            // whole new set of values.
            parentForm.saveSettingsToRegistry();
            this.Close();
            // Moves focus back to the main window after the dialog closes.
            parentForm.Focus();
        }

        /// <summary>
        /// Fires on a user click and also when the constructor changes Checked, keeping the max
        /// column width box locked whenever resizing is off.
        /// </summary>
        private void checkBoxAllowColumnWidthResize_CheckedChanged(object sender, EventArgs e)
        {
            setReadOnlyBitForMaxColumnWidthTextBox();
        }

        private void checkBoxAllowWindowWidthResize_CheckedChanged(object sender, EventArgs e)
        {
            setReadOnlyBitForMaxWindowWidthTextBox();
        }

        private void checkBoxMinToTray_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxMinToTrayReversed_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clicking either minimize box flips the other one. Both start opposite, so they stay
        /// opposite: checking "reversed" unchecks the tray box. OK stores only the tray box.
        /// </summary>
        private void checkBoxMinToTrayReversed_Click(object sender, EventArgs e)
        {
            checkBoxMinToTray.Checked           =   !checkBoxMinToTray.Checked;
        }

        /// <summary>
        /// This is the mirror of the handler above. A click here flips the reversed box, so only
        /// one minimize mode is checked at a time.
        /// </summary>
        private void checkBoxMinToTray_Click(object sender, EventArgs e)
        {
            checkBoxMinToTrayReversed.Checked   =   !checkBoxMinToTrayReversed.Checked;
        }
    }
}
