/*
 * A licence-code dialog: on load the text box shows the current HostHooks.LicenseCode, and OK
 * writes the edited text back, calls HostHooks.smethod_0 and closes with DialogResult.OK. Cancel
 * closes the form through FormCloser. The constructor must call InitializeComponent, because that
 * is where the Load and Click handlers are attached.
 */
namespace App
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public sealed partial class InputDialog : Form
    {
        private Label promptLabel;
        private Button okButton;
        private Button cancelButton;
        private IContainer components = NullContainerHolder.Container;
        private TextBox inputTextBox;

        public InputDialog()
        {
            this.InitializeComponent();
        }

        private void InputDialog_Load(object e, EventArgs m)
        {
            // Fills the box with the stored code, so the user edits the existing value rather than
            // typing from scratch.
            ControlTextSetter.Invoke(this.inputTextBox, HostHooks.LicenseCode);
        }

        /// <summary>
        /// Stores the entered code as the licence code and closes with OK.
        /// </summary>
        private void OkButton_Click(object e, EventArgs m)
        {
            // The code is stored before smethod_0 is called, so any read of LicenseCode inside
            // that call sees the entered text.
            HostHooks.LicenseCode = this.inputTextBox.Text;
            HostHooks.smethod_0();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void CancelButton_Click(object e, EventArgs m)
        {
            FormCloser.Invoke(this);
        }

        private static bool MatchesHookName(string e)
        {
            return SingletonHolder063.Invoke(e, HostHooks.LicenseCode);
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing is true, components are disposed only if they no longer equal the
            // shared NullContainerHolder container; otherwise the decision comes from a stored integer.
            if ((!disposing ? BinaryResource.ReadInt(7288) : (this.components == NullContainerHolder.Container ? 1 : 0)) == 0)
            {
                ObjectDisposer.InvokeWith(this.components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are created before layout is suspended, and each gets its resources and name
        /// from the same StringTable entry. Setting okButton as the accept button lets Enter run
        /// OkButton_Click. Layout resumes only after every control is added and Load is bound.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager e = ComponentResourceManagerFactory.Invoke(TypeFromHandleResolver.Invoke(InputDialogTypeHandle.GetTypeHandle()));
            this.promptLabel = LabelFactory.Invoke();
            this.okButton = ButtonFactory.Invoke();
            this.cancelButton = ButtonFactory.Invoke();
            this.inputTextBox = TextBoxFactory.Invoke();
            LayoutSuspender.Invoke(this);
            ResourceApplier.InvokeWith(e, this.promptLabel, StringTable.ReadString(433));
            ControlNameSetter.InvokeWith(this.promptLabel, StringTable.ReadString(433));
            ResourceApplier.InvokeWith(e, this.okButton, StringTable.ReadString(446));
            ControlNameSetter.InvokeWith(this.okButton, StringTable.ReadString(446));
            UseVisualStyleBackColorSetter.InvokeWith(this.okButton, BinaryResource.ReadInt(7292) != 0);
            ClickHandlerAdder.InvokeWith(this.okButton, new EventHandler(this.OkButton_Click));
            ResourceApplier.InvokeWith(e, this.cancelButton, StringTable.ReadString(1478));
            ControlNameSetter.InvokeWith(this.cancelButton, StringTable.ReadString(1478));
            UseVisualStyleBackColorSetter.InvokeWith(this.cancelButton, BinaryResource.ReadInt(7296) != 0);
            ClickHandlerAdder.InvokeWith(this.cancelButton, new EventHandler(this.CancelButton_Click));
            ResourceApplier.InvokeWith(e, this.inputTextBox, StringTable.ReadString(1534));
            ControlNameSetter.InvokeWith(this.inputTextBox, StringTable.ReadString(1534));
            AcceptButtonSetter.Invoke(this, this.okButton);
            ResourceApplier.InvokeWith(e, this, StringTable.ReadString(457));
            AutoScaleModeSetter.Invoke(this, (AutoScaleMode) BinaryResource.ReadInt(7300));
            ControlAdder.InvokeWith(ControlsGetter.Invoke(this), this.inputTextBox);
            ControlAdder.InvokeWith(ControlsGetter.Invoke(this), this.cancelButton);
            ControlAdder.InvokeWith(ControlsGetter.Invoke(this), this.okButton);
            ControlAdder.InvokeWith(ControlsGetter.Invoke(this), this.promptLabel);
            BorderStyleSetter.Invoke(this, (FormBorderStyle) BinaryResource.ReadInt(7304));
            ControlNameSetter.Invoke(this, StringTable.ReadString(1555));
            ShowInTaskbarSetter.Invoke(this, BinaryResource.ReadInt(7308) != 0);
            FormLoadBinder.Invoke(this, new EventHandler(this.InputDialog_Load));
            LayoutResumer.Invoke(this, BinaryResource.ReadInt(7312) != 0);
            LayoutPerformer.Invoke(this);
        }
    }
}
