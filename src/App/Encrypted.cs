/*
 * Defines several small Windows Forms dialogs that a main form opens, plus static helpers they
 * share. Each dialog builds its controls in InitializeComponent, and its constructor then adjusts
 * visibility or text through the helper classes. Button handlers pass results back to the owning
 * main form before closing: the title bar text, a scheduled-task row, or a list of visible column
 * names. Visibility flags come from LayoutValues numbers compared with zero. Captions are built
 * from StringTable entries by DefaultHolder05 and TaskBox and assigned through ComponentHolder21.
 */
using MainForm = RemoteRebootX.Form_Main;

namespace App
{
    /// <summary>
    /// An about dialog whose caption combines a table string with the title passed in. Pressing OK
    /// or Escape closes it.
    /// </summary>
    public sealed class Form_About : global::System.Windows.Forms.Form
    {
        private string title;

        /// <summary>
        /// The owner, read only in the constructor to check ExtendedMode.
        /// </summary>
        private MainForm mainForm;

        private global::System.ComponentModel.IContainer components;

        private global::System.Windows.Forms.Label label;

        private global::System.Windows.Forms.LinkLabel linkLabel;

        private global::System.Windows.Forms.Button okButton;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public Form_About(MainForm owner, string titleText)
        {
            // This must run first, because label and linkLabel are null until InitializeComponent
            // creates them, and Apply would then throw a NullReferenceException.
            this.InitializeComponent();
            this.mainForm = owner;
            // In extended mode, both labels take their Visible value from a comparison with zero.
            // LayoutValues.Get returns 0 for every index, so both labels end up hidden. Outside
            // extended mode they stay visible, as the designer left them.
            if (this.mainForm.ExtendedMode)
            {
                ControlVisibility.Apply(this.label, LayoutValues.Get(120) != 0);
                ControlVisibility.Apply(this.linkLabel, LayoutValues.Get(124) != 0);
            }
            this.title = titleText;
            // The form's Text becomes a StringTable entry followed directly by the title, joined
            // by DefaultHolder05 with no separator.
            ComponentHolder21.Apply(this, DefaultHolder05.Call(StringTable.Get(247), this.title));
            // An int from LayoutValues is cast to a char and placed between two table strings by
            // TaskBox to form the label text.
            char separator = (char)LayoutValues.Get(128);
            ComponentHolder21.Apply(this.label, TaskBox.Call(StringTable.Get(280), separator, StringTable.Get(305)));
            this.title = titleText;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void HandleFormEvent(object sender, global::System.EventArgs e)
        {
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void OkButton_Click(object sender, global::System.EventArgs e)
        {
            this.Close();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void HandleKeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form sees KeyDown before the
            // focused control does, and Escape closes the dialog whichever control has focus.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, not when called from a
            // finalizer. The base call then disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            this.label = new System.Windows.Forms.Label();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(12, 12);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(0, 13);
            this.label.TabIndex = 0;
            // 
            // linkLabel
            // 
            this.linkLabel.AutoSize = true;
            this.linkLabel.Location = new System.Drawing.Point(12, 38);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(0, 13);
            this.linkLabel.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(197, 64);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // Form_About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 99);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_About";
            this.Load += new System.EventHandler(this.HandleFormEvent);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace App
{
    /// <summary>
    /// Result dialog of the update check. A newer build and no newer build show different sets of controls.
    /// </summary>
    public sealed class Form_NewBuildAvailable : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;

        private global::System.Windows.Forms.Label successLabel;

        private global::System.Windows.Forms.LinkLabel infoLink;

        private global::System.Windows.Forms.Button okButton;

        private global::System.Windows.Forms.LinkLabel helpLink;

        private global::System.Windows.Forms.Label errorLabel;

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Form_NewBuildAvailable(bool newBuildAvailable, string version)
        {
            this.InitializeComponent();
            // With a newer build the method returns early. The error label and both links then keep
            // their designer state.
            if (newBuildAvailable)
            {
                // LayoutValues.Get returns 0, so each comparison here is false. The designer also
                // starts every label and link hidden, so in either branch the five controls other
                // than OK end up hidden.
                ControlVisibility.Apply(this.successLabel, LayoutValues.Get(296) != 0);
                return;
            }
            ControlVisibility.Apply(this.errorLabel, LayoutValues.Get(300) != 0);
            ControlVisibility.Apply(this.infoLink, LayoutValues.Get(304) != 0);
            ControlVisibility.Apply(this.helpLink, LayoutValues.Get(308) != 0);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InfoLink_LinkClicked(object sender, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void OkButton_Click(object sender, global::System.EventArgs e)
        {
            // Both outcomes close through this one handler. It returns nothing to the caller
            // beyond the form closing.
            this.Close();
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void HelpLink_LinkClicked(object sender, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.successLabel = new System.Windows.Forms.Label();
            this.infoLink = new System.Windows.Forms.LinkLabel();
            this.okButton = new System.Windows.Forms.Button();
            this.helpLink = new System.Windows.Forms.LinkLabel();
            this.errorLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // successLabel
            // 
            this.successLabel.AutoSize = true;
            this.successLabel.Location = new System.Drawing.Point(12, 12);
            this.successLabel.Name = "successLabel";
            this.successLabel.Size = new System.Drawing.Size(0, 13);
            this.successLabel.TabIndex = 0;
            this.successLabel.Visible = false;
            // 
            // errorLabel
            // 
            this.errorLabel.AutoSize = true;
            this.errorLabel.Location = new System.Drawing.Point(12, 12);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.Size = new System.Drawing.Size(0, 13);
            this.errorLabel.TabIndex = 1;
            this.errorLabel.Visible = false;
            // 
            // infoLink
            // 
            this.infoLink.AutoSize = true;
            this.infoLink.Location = new System.Drawing.Point(12, 38);
            this.infoLink.Name = "infoLink";
            this.infoLink.Size = new System.Drawing.Size(0, 13);
            this.infoLink.TabIndex = 2;
            this.infoLink.Visible = false;
            this.infoLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.InfoLink_LinkClicked);
            // 
            // helpLink
            // 
            this.helpLink.AutoSize = true;
            this.helpLink.Location = new System.Drawing.Point(12, 58);
            this.helpLink.Name = "helpLink";
            this.helpLink.Size = new System.Drawing.Size(0, 13);
            this.helpLink.TabIndex = 3;
            this.helpLink.Visible = false;
            this.helpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HelpLink_LinkClicked);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(197, 84);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // Form_NewBuildAvailable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 119);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.helpLink);
            this.Controls.Add(this.infoLink);
            this.Controls.Add(this.errorLabel);
            this.Controls.Add(this.successLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_NewBuildAvailable";
            this.Text = "Check for Updates";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace App
{
    /// <summary>
    /// Edits a single line of text that Save sends to the main form's updateTitleBarText.
    /// AcceptButton and CancelButton map Enter to Save and Escape to Cancel.
    /// </summary>
    public sealed class InputDialog : global::System.Windows.Forms.Form
    {
        private MainForm mainForm;

        private global::System.ComponentModel.IContainer components;

        private global::System.Windows.Forms.TextBox textBox;

        private global::System.Windows.Forms.Button closeButton;

        private global::System.Windows.Forms.Button saveButton;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public InputDialog(MainForm owner, string text)
        {
            this.InitializeComponent();
            this.mainForm = owner;
            // Prefills the box with the text passed in. This works only after InitializeComponent
            // has created textBox.
            ComponentHolder21.Apply(this.textBox, text);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void CloseButton_Click(object sender, global::System.EventArgs e)
        {
            this.Close();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void SaveButton_Click(object sender, global::System.EventArgs e)
        {
            // The text is passed unchanged, with no trimming or empty check, and only then is the
            // form closed. Cancel closes without calling the main form.
            this.mainForm.updateTitleBarText(this.textBox.Text);
            this.Close();
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.textBox = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(12, 12);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(260, 20);
            this.textBox.TabIndex = 0;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(116, 41);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(197, 41);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Cancel";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // InputDialog
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(284, 76);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.textBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputDialog";
            this.Text = "Customize Title Bar Text";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// An image column whose new cells are copies of a DataGridViewProgressCell template. The image
    /// column's CellTemplate setter accepts only DataGridViewImageCell instances and throws
    /// InvalidCastException for any other cell type.
    /// </summary>
    public sealed class DataGridViewProgressColumn : global::System.Windows.Forms.DataGridViewImageColumn
    {
        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public DataGridViewProgressColumn()
        {
            ColumnTemplate.Apply(this, new DataGridViewProgressCell());
        }
    }
}

namespace App
{
    /// <summary>
    /// Lets the user pick an action, a recurrence and a start time. It refreshes a read-only
    /// preview on load and after each change, and Save sends the three values to the main form's
    /// populateTaskColumn.
    /// </summary>
    public sealed class Form_TaskScheduler : global::System.Windows.Forms.Form
    {
        private MainForm mainForm;

        private bool initializing;

        private global::System.ComponentModel.IContainer components;

        private global::System.Windows.Forms.DateTimePicker startTimePicker;

        private global::System.Windows.Forms.ComboBox recurrenceCombo;

        private global::System.Windows.Forms.Button closeButton;

        private global::System.Windows.Forms.Button saveButton;

        private global::System.Windows.Forms.TextBox hoursText;

        private global::System.Windows.Forms.TextBox minutesText;

        private global::System.Windows.Forms.TextBox timeZoneText;

        private global::System.Windows.Forms.Label timeZoneLabel;

        private global::System.Windows.Forms.Label recurrenceLabel;

        private global::System.Windows.Forms.Label durationLabel;

        private global::System.Windows.Forms.Label unitsLabel;

        private global::System.Windows.Forms.Label actionLabel;

        private global::System.Windows.Forms.CheckBox lockChangesCheckBox;

        private global::System.Windows.Forms.RichTextBox descriptionText;

        private global::System.Windows.Forms.ComboBox actionCombo;

        private global::System.Windows.Forms.Label startLabel;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public Form_TaskScheduler(MainForm owner)
        {
            this.initializing = LayoutValues.Get(1092) != 0;
            this.InitializeComponent();
            this.mainForm = owner;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void SaveButton_Click(object sender, global::System.EventArgs e)
        {
            // The start time is formatted with the same custom pattern as the picker: weekday
            // name, two-digit month/day/year, and 24-hour time. This keeps the saved text matching
            // what the picker showed.
            this.mainForm.populateTaskColumn(this.actionCombo.Text, this.recurrenceCombo.Text, this.startTimePicker.Value.ToString("dddd - MM/dd/yy - HH:mm"));
            this.Close();
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void CloseButton_Click(object sender, global::System.EventArgs e)
        {
            this.Close();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void UpdatePreview(object sender, global::System.EventArgs e)
        {
            // Shows what Save will write, and how long until the chosen start (local time).
            System.TimeSpan untilStart = this.startTimePicker.Value - System.DateTime.Now;
            // A start in the past is clamped to zero, so the preview shows 0 and 0 rather than
            // negative numbers.
            if (untilStart < System.TimeSpan.Zero)
            {
                untilStart = System.TimeSpan.Zero;
            }
            // Hours come from TotalHours, so whole days fold into hours, while Minutes is the 0 to
            // 59 remainder. For example, 26 h 5 min ahead gives TotalHours 26.08, shown as 26 and
            // 5.
            this.hoursText.Text = ((int)untilStart.TotalHours).ToString();
            this.minutesText.Text = untilStart.Minutes.ToString();
            // StandardName gives the zone's standard-time name even while daylight saving time is
            // in effect.
            this.timeZoneText.Text = System.TimeZoneInfo.Local.StandardName;
            // The same three strings Save sends, one per line, so the preview mirrors the saved
            // row.
            this.descriptionText.Text = this.actionCombo.Text + "\n" + this.recurrenceCombo.Text + "\n" + this.startTimePicker.Value.ToString("dddd - MM/dd/yy - HH:mm");
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            this.actionLabel = new System.Windows.Forms.Label();
            this.actionCombo = new System.Windows.Forms.ComboBox();
            this.recurrenceLabel = new System.Windows.Forms.Label();
            this.recurrenceCombo = new System.Windows.Forms.ComboBox();
            this.startLabel = new System.Windows.Forms.Label();
            this.startTimePicker = new System.Windows.Forms.DateTimePicker();
            this.durationLabel = new System.Windows.Forms.Label();
            this.hoursText = new System.Windows.Forms.TextBox();
            this.minutesText = new System.Windows.Forms.TextBox();
            this.unitsLabel = new System.Windows.Forms.Label();
            this.timeZoneLabel = new System.Windows.Forms.Label();
            this.timeZoneText = new System.Windows.Forms.TextBox();
            this.descriptionText = new System.Windows.Forms.RichTextBox();
            this.lockChangesCheckBox = new System.Windows.Forms.CheckBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // actionLabel
            // 
            this.actionLabel.AutoSize = true;
            this.actionLabel.Location = new System.Drawing.Point(12, 15);
            this.actionLabel.Name = "actionLabel";
            this.actionLabel.TabIndex = 0;
            this.actionLabel.Text = "Action:";
            // 
            // actionCombo
            // 
            this.actionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.actionCombo.FormattingEnabled = true;
            this.actionCombo.Items.AddRange(new object[] {
            "WSUS - download available updates",
            "WSUS - install downloaded updates",
            "WSUS - install downloaded updates + reboot if required",
            "WSUS - download and install updates",
            "WSUS - download and install updates + reboot if required",
            "WSUS - install downloaded updates + shutdown",
            "WSUS - download and install updates + shutdown",
            "Reboot (normal)",
            "Reboot (force, if required)",
            "Reboot (force always)",
            "Shutdown (normal)",
            "Shutdown (force, if required)",
            "Shutdown (force always)",
            "Wake On LAN",
            "Execute custom psexec command",
            "Execute local command",
            "Execute patch deployment",
            "Execute job queue",
            "WSUS - wuauclt.exe /resetauthorization /detectnow",
            "WSUS - wuauclt.exe /reportnow"});
            this.actionCombo.Location = new System.Drawing.Point(100, 12);
            this.actionCombo.Name = "actionCombo";
            this.actionCombo.Size = new System.Drawing.Size(322, 21);
            this.actionCombo.TabIndex = 1;
            this.actionCombo.SelectedIndexChanged += new System.EventHandler(this.UpdatePreview);
            // 
            // recurrenceLabel
            // 
            this.recurrenceLabel.AutoSize = true;
            this.recurrenceLabel.Location = new System.Drawing.Point(12, 42);
            this.recurrenceLabel.Name = "recurrenceLabel";
            this.recurrenceLabel.TabIndex = 2;
            this.recurrenceLabel.Text = "Recurrence:";
            // 
            // recurrenceCombo
            // 
            this.recurrenceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.recurrenceCombo.FormattingEnabled = true;
            this.recurrenceCombo.Items.AddRange(new object[] {
            "None",
            "Daily",
            "Weekly",
            "Monthly"});
            this.recurrenceCombo.Location = new System.Drawing.Point(100, 39);
            this.recurrenceCombo.Name = "recurrenceCombo";
            this.recurrenceCombo.Size = new System.Drawing.Size(322, 21);
            this.recurrenceCombo.TabIndex = 3;
            this.recurrenceCombo.SelectedIndexChanged += new System.EventHandler(this.UpdatePreview);
            // 
            // startLabel
            // 
            this.startLabel.AutoSize = true;
            this.startLabel.Location = new System.Drawing.Point(12, 69);
            this.startLabel.Name = "startLabel";
            this.startLabel.TabIndex = 4;
            this.startLabel.Text = "Start:";
            // 
            // startTimePicker
            // 
            this.startTimePicker.CustomFormat = "dddd - MM/dd/yy - HH:mm";
            this.startTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.startTimePicker.Location = new System.Drawing.Point(100, 66);
            this.startTimePicker.Name = "startTimePicker";
            this.startTimePicker.Size = new System.Drawing.Size(322, 20);
            this.startTimePicker.TabIndex = 5;
            this.startTimePicker.ValueChanged += new System.EventHandler(this.UpdatePreview);
            // 
            // durationLabel
            // 
            this.durationLabel.AutoSize = true;
            this.durationLabel.Location = new System.Drawing.Point(12, 96);
            this.durationLabel.Name = "durationLabel";
            this.durationLabel.TabIndex = 6;
            this.durationLabel.Text = "Starts in:";
            // 
            // hoursText
            // 
            this.hoursText.Location = new System.Drawing.Point(100, 93);
            this.hoursText.Name = "hoursText";
            this.hoursText.ReadOnly = true;
            this.hoursText.Size = new System.Drawing.Size(40, 20);
            this.hoursText.TabIndex = 7;
            // 
            // minutesText
            // 
            this.minutesText.Location = new System.Drawing.Point(146, 93);
            this.minutesText.Name = "minutesText";
            this.minutesText.ReadOnly = true;
            this.minutesText.Size = new System.Drawing.Size(40, 20);
            this.minutesText.TabIndex = 8;
            // 
            // unitsLabel
            // 
            this.unitsLabel.AutoSize = true;
            this.unitsLabel.Location = new System.Drawing.Point(192, 96);
            this.unitsLabel.Name = "unitsLabel";
            this.unitsLabel.TabIndex = 9;
            this.unitsLabel.Text = "hours : minutes";
            // 
            // timeZoneLabel
            // 
            this.timeZoneLabel.AutoSize = true;
            this.timeZoneLabel.Location = new System.Drawing.Point(12, 123);
            this.timeZoneLabel.Name = "timeZoneLabel";
            this.timeZoneLabel.TabIndex = 10;
            this.timeZoneLabel.Text = "Time zone:";
            // 
            // timeZoneText
            // 
            this.timeZoneText.Location = new System.Drawing.Point(100, 120);
            this.timeZoneText.Name = "timeZoneText";
            this.timeZoneText.ReadOnly = true;
            this.timeZoneText.Size = new System.Drawing.Size(322, 20);
            this.timeZoneText.TabIndex = 11;
            // 
            // descriptionText
            // 
            this.descriptionText.Location = new System.Drawing.Point(12, 147);
            this.descriptionText.Name = "descriptionText";
            this.descriptionText.ReadOnly = true;
            this.descriptionText.Size = new System.Drawing.Size(410, 60);
            this.descriptionText.TabIndex = 12;
            this.descriptionText.Text = "";
            // 
            // lockChangesCheckBox
            // 
            this.lockChangesCheckBox.AutoSize = true;
            this.lockChangesCheckBox.Location = new System.Drawing.Point(12, 220);
            this.lockChangesCheckBox.Name = "lockChangesCheckBox";
            this.lockChangesCheckBox.TabIndex = 13;
            this.lockChangesCheckBox.Visible = false;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(266, 216);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 14;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(347, 216);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 15;
            this.closeButton.Text = "Cancel";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // Form_TaskScheduler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 251);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.lockChangesCheckBox);
            this.Controls.Add(this.descriptionText);
            this.Controls.Add(this.timeZoneText);
            this.Controls.Add(this.timeZoneLabel);
            this.Controls.Add(this.unitsLabel);
            this.Controls.Add(this.minutesText);
            this.Controls.Add(this.hoursText);
            this.Controls.Add(this.durationLabel);
            this.Controls.Add(this.startTimePicker);
            this.Controls.Add(this.startLabel);
            this.Controls.Add(this.recurrenceCombo);
            this.Controls.Add(this.recurrenceLabel);
            this.Controls.Add(this.actionCombo);
            this.Controls.Add(this.actionLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_TaskScheduler";
            this.Text = "Create/Modify Scheduled Task";
            this.Load += new System.EventHandler(this.UpdatePreview);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace App
{
    /// <summary>
    /// Lists the grid's columns by header text, checked if the column is visible. OK sends the
    /// checked header texts to setVisibleColumnsOnDataGridView.
    /// </summary>
    public sealed class Form_CustomizeColumns : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;

        private global::System.Windows.Forms.CheckedListBox columnList;

        private global::System.Windows.Forms.Button okButton;

        private global::System.Windows.Forms.Button cancelButton;

        private MainForm mainForm;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public Form_CustomizeColumns(MainForm owner, global::System.Windows.Forms.DataGridViewColumnCollection columns)
        {
            this.InitializeComponent();
            this.mainForm = owner;
            // This runs after InitializeComponent because columnList only exists once that method
            // has run.
            this.LoadColumns(columns);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.columnList = new System.Windows.Forms.CheckedListBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // columnList
            // 
            this.columnList.CheckOnClick = true;
            this.columnList.FormattingEnabled = true;
            this.columnList.Location = new System.Drawing.Point(12, 12);
            this.columnList.Name = "columnList";
            this.columnList.Size = new System.Drawing.Size(260, 289);
            this.columnList.TabIndex = 0;
            this.columnList.SelectedIndexChanged += new System.EventHandler(this.HandleSelectionChanged);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(162, 310);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(52, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(220, 310);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(52, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // Form_CustomizeColumns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 342);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.columnList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form_CustomizeColumns";
            this.Text = "Customize Visible Columns";
            this.Load += new System.EventHandler(this.HandleLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void HandleLoad(object sender, global::System.EventArgs e)
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void LoadColumns(global::System.Windows.Forms.DataGridViewColumnCollection columns)
        {
            foreach (System.Windows.Forms.DataGridViewColumn column in columns)
            {
                // Entries follow the collection's order, and each one starts checked exactly when
                // its column is visible. Two columns with the same header text give two entries
                // with equal strings.
                this.columnList.Items.Add(column.HeaderText, column.Visible);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void HandleSelectionChanged(object sender, global::System.EventArgs e)
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void CancelButton_Click(object sender, global::System.EventArgs e)
        {
            this.Close();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void OkButton_Click(object sender, global::System.EventArgs e)
        {
            System.Collections.Generic.List<string> checkedItems = new System.Collections.Generic.List<string>();
            // CheckedItems lists checked entries in list order. Unchecked ones are left out, and
            // with none checked an empty array is passed.
            foreach (object item in this.columnList.CheckedItems)
            {
                checkedItems.Add(item.ToString());
            }
            // Only header strings are sent, not columns or indexes, so the main form has to match
            // columns by header text.
            this.mainForm.setVisibleColumnsOnDataGridView(checkedItems.ToArray());
            this.Close();
        }
    }
}

namespace App
{
    /// <summary>
    /// The strings looked up by number are not kept: every lookup hands back a blank.
    /// </summary>
    internal static class StringTable
    {
        internal static string Get(int index)
        {
            return "";
        }
    }

    /// <summary>
    /// The numbers looked up by index are not kept: every lookup hands back 0.
    /// </summary>
    internal static class LayoutValues
    {
        internal static int Get(int index)
        {
            return 0;
        }
    }

    internal static class ControlVisibility
    {
        internal static void Apply(System.Windows.Forms.Control control, bool visible)
        {
            // Sets Visible directly. A true value still shows the control only if its parent is
            // shown.
            control.Visible = visible;
        }
    }

    internal static class ComponentHolder21
    {
        internal static void Apply(System.Windows.Forms.Control control, string text)
        {
            // Replaces the control's Text. On a Form this is the title bar caption.
            control.Text = text;
        }
    }

    internal static class DefaultHolder05
    {
        internal static string Call(string first, string second)
        {
            // Joins the two strings with nothing between them.
            return first + second;
        }
    }

    internal static class TaskBox
    {
        internal static string Call(string first, char separator, string second)
        {
            // Because first is a string, the char is appended as a character rather than added as
            // a number.
            return first + separator + second;
        }
    }

    internal static class ColumnTemplate
    {
        internal static void Apply(System.Windows.Forms.DataGridViewColumn column, System.Windows.Forms.DataGridViewCell cell)
        {
            // A template cell is never placed in the grid itself. The DataGridView clones it to
            // create each new row's cell in this column.
            column.CellTemplate = cell;
        }
    }
}
