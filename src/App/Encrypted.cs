using MainForm = RemoteRebootX.Form_Main;

namespace App
{
    /// <summary>
    /// Information dialog. The owner passed in must not be null, because the constructor reads its
    /// ExtendedMode.
    /// </summary>
    public sealed class AboutDialog : global::System.Windows.Forms.Form
    {
        private string title;

        private MainForm mainForm;

        private global::System.ComponentModel.IContainer components;

        private global::System.Windows.Forms.Label label;

        private global::System.Windows.Forms.LinkLabel linkLabel;

        private global::System.Windows.Forms.Button okButton;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public AboutDialog(MainForm owner, string titleText)
        {
            // Controls are null until InitializeComponent runs, so it must come before any line
            // that touches a control.
            this.InitializeComponent();
            this.mainForm = owner;
            // In normal mode the label and link keep the state InitializeComponent gave them. Only
            // extended mode applies these two flags.
            if (this.mainForm.ExtendedMode)
            {
                // Each flag is true only when the looked-up value is nonzero.
                ControlVisibility.Apply(this.label, LayoutValues.Get(120) != 0);
                ControlVisibility.Apply(this.linkLabel, LayoutValues.Get(124) != 0);
            }
            this.title = titleText;
            // The form's title is built from the title field, so that field is assigned just
            // before this call.
            ComponentHolder21.Apply(this, DefaultHolder05.Call(StringTable.Get(247), this.title));
            // This is an unchecked int-to-char cast, so only the low 16 bits of the looked-up
            // value are kept.
            char separator = (char)LayoutValues.Get(128);
            ComponentHolder21.Apply(this.label, TaskBox.Call(StringTable.Get(280), separator, StringTable.Get(305)));
            this.title = titleText;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void HandleFormEvent(object sender, global::System.EventArgs e)
        {
            ScopeHolder66.Shared.Invoke(this, sender, e);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void OkButton_Click(object sender, global::System.EventArgs e)
        {
            SlotHolder04.Instance.Invoke(this, sender, e);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void HandleKeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            SingletonHolder07.Instance.Invoke(this, sender, e);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            AboutDisposeHolder.Instance.Invoke(this, disposing);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            ScopeHolder110.Shared.Invoke(this);
        }
    }
}

namespace App
{
    /// <summary>
    /// Result dialog. The success and failure cases show different sets of controls.
    /// </summary>
    public sealed class MessageDialog : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;

        private global::System.Windows.Forms.Label successLabel;

        private global::System.Windows.Forms.LinkLabel infoLink;

        private global::System.Windows.Forms.Button okButton;

        private global::System.Windows.Forms.LinkLabel helpLink;

        private global::System.Windows.Forms.Label errorLabel;

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public MessageDialog(bool succeeded, string message)
        {
            // The controls must exist before the visibility calls below, so InitializeComponent
            // runs first.
            this.InitializeComponent();
            // On success the method returns early. The error label and both links then keep their
            // designer state.
            if (succeeded)
            {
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
            SingletonHolder114.Default.Invoke(this, sender, e);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void OkButton_Click(object sender, global::System.EventArgs e)
        {
            ComponentHolder10.Instance.Invoke(this, sender, e);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void HelpLink_LinkClicked(object sender, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            LinkHolder.Instance.Invoke(this, sender, e);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            JournalStub.Instance.Invoke(this, disposing);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            HandlerBox.Instance.Invoke(this);
        }
    }
}

namespace App
{
    /// <summary>
    /// Assembly resolution is set up in the static constructor. That constructor runs once per
    /// AppDomain, so each handler is attached exactly once.
    /// </summary>
    internal sealed class EmbeddedAssemblyLoader
    {
        /// <summary>
        /// This field is assigned only in the static constructor.
        /// </summary>
        private static readonly global::System.Reflection.Assembly loadedAssembly;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        static EmbeddedAssemblyLoader()
        {
            // Both handlers must be attached before the first lookup the runtime cannot satisfy on
            // its own. A handler added after such a failure does not help that lookup.
            SharedHolder13.Apply(DomainAccessor.Call(), new global::System.ResolveEventHandler(OnAssemblyResolve));
            SlotHolder03.Apply(DomainAccessor.Call(), new global::System.ResolveEventHandler(OnResourceResolve));
            // The assembly name is taken from this assembly object and then passed on to produce
            // the stored assembly.
            var assembly = AssemblyAccessor.Call();
            var assemblyName = GetAssemblyName(assembly);
            loadedAssembly = SingletonHolder016.Call(assemblyName);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public EmbeddedAssemblyLoader()
        {
        }

        /// <summary>
        /// A static method call forces the static constructor to finish first. Calling this early
        /// therefore ensures the resolve handlers are in place before later code needs them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        internal static void Startup()
        {
            SingletonHolder19.Instance.Invoke();
        }

        /// <summary>
        /// The runtime calls this when a resource lookup fails. The returned assembly, or null,
        /// goes straight back to the runtime.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private static global::System.Reflection.Assembly OnResourceResolve(object sender, global::System.ResolveEventArgs args)
        {
            return ResolveHolder.Instance.Invoke(sender, args);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private static string GetAssemblyName(global::System.Reflection.Assembly assembly)
        {
            return NameHolder.Instance.Invoke(assembly);
        }

        /// <summary>
        /// The runtime calls this when an assembly load fails. Returning null tells the runtime
        /// this handler could not supply it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private static global::System.Reflection.Assembly OnAssemblyResolve(object sender, global::System.ResolveEventArgs args)
        {
            return ComponentHolder89.Instance.Invoke(sender, args);
        }
    }
}

namespace App
{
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
            // The text is placed after InitializeComponent, so the designer's initial TextBox
            // value does not overwrite it.
            this.InitializeComponent();
            this.mainForm = owner;
            ComponentHolder21.Apply(this.textBox, text);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void CloseButton_Click(object sender, global::System.EventArgs e)
        {
            SlotHolder141.Instance.Invoke(this, sender, e);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void SaveButton_Click(object sender, global::System.EventArgs e)
        {
            SingletonHolder38.Instance.Invoke(this, sender, e);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            ChannelHolder.Instance.Invoke(this, disposing);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            InputLayoutHolder.Instance.Invoke(this);
        }
    }

    public sealed class DataGridViewProgressColumn : global::System.Windows.Forms.DataGridViewImageColumn
    {
        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public DataGridViewProgressColumn()
        {
            ColumnTemplate.Apply(this, new DataGridImageCell());
        }
    }
}

namespace App
{
    public sealed class RecordEditDialog : global::System.Windows.Forms.Form
    {
        private MainForm mainForm;

        private bool initializing;

        private global::System.ComponentModel.IContainer components;

        private global::System.Windows.Forms.DateTimePicker startTimePicker;

        private global::System.Windows.Forms.ComboBox startMonthCombo;

        private global::System.Windows.Forms.Button closeButton;

        private global::System.Windows.Forms.Button saveButton;

        private global::System.Windows.Forms.TextBox hoursText;

        private global::System.Windows.Forms.TextBox minutesText;

        private global::System.Windows.Forms.TextBox timeZoneText;

        private global::System.Windows.Forms.Label timeZoneLabel;

        private global::System.Windows.Forms.Label noteLabel;

        private global::System.Windows.Forms.Label durationLabel;

        private global::System.Windows.Forms.Label unitsLabel;

        private global::System.Windows.Forms.Label extraLabel;

        private global::System.Windows.Forms.CheckBox lockChangesCheckBox;

        private global::System.Windows.Forms.RichTextBox descriptionText;

        private global::System.Windows.Forms.ComboBox scheduleCombo;

        private global::System.Windows.Forms.Label startLabel;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public RecordEditDialog(MainForm owner)
        {
            // The flag is set before InitializeComponent, so it already holds its value while the
            // controls are being built.
            this.initializing = LayoutValues.Get(1092) != 0;
            this.InitializeComponent();
            this.mainForm = owner;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void SaveButton_Click(object sender, global::System.EventArgs e)
        {
            SlotHolder91.Instance.Invoke(this, sender, e);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void CloseButton_Click(object sender, global::System.EventArgs e)
        {
            EditCancelHolder.Instance.Invoke(this, sender, e);
        }

        /// <summary>
        /// This is a shared change handler. It takes the usual sender and EventArgs, so it can be
        /// wired to events of different controls.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void ApplyChanges(object sender, global::System.EventArgs e)
        {
            EditApplyHolder.Instance.Invoke(this, sender, e);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            PolicyStub.Instance.Invoke(this, disposing);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            SingletonHolder007.Default.Invoke(this);
        }
    }
}

namespace App
{
    public sealed class ColumnPickerDialog : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;

        private global::System.Windows.Forms.CheckedListBox columnList;

        private global::System.Windows.Forms.Button okButton;

        private global::System.Windows.Forms.Button cancelButton;

        private MainForm mainForm;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public ColumnPickerDialog(MainForm owner, global::System.Windows.Forms.DataGridViewColumnCollection columns)
        {
            // The list is filled inside the constructor, after mainForm is set. It is therefore
            // complete before the Load event reaches HandleLoad.
            this.InitializeComponent();
            this.mainForm = owner;
            this.LoadColumns(columns);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            ScopeHolder92.Shared.Invoke(this, disposing);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            SlotHolder54.Instance.Invoke(this);
        }

        /// <summary>
        /// This runs when the form is first shown. That is after the constructor has already loaded
        /// the columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void HandleLoad(object sender, global::System.EventArgs e)
        {
            ScopeHolder94.Shared.Invoke(this, sender, e);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void LoadColumns(global::System.Windows.Forms.DataGridViewColumnCollection columns)
        {
            SlotHolder37.Instance.Invoke(this, columns);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void HandleSelectionChanged(object sender, global::System.EventArgs e)
        {
            SlotHolder102.Instance.Invoke(this, sender, e);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void CancelButton_Click(object sender, global::System.EventArgs e)
        {
            JournalContainer.Instance.Invoke(this, sender, e);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void OkButton_Click(object sender, global::System.EventArgs e)
        {
            ComponentHolder76.Instance.Invoke(this, sender, e);
        }
    }
}
