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
        private IContainer components = StaticHolder25.Container;
        private TextBox inputTextBox;

        public InputDialog()
        {
            this.InitializeComponent();
        }

        private void InputDialog_Load(object e, EventArgs m)
        {
            SigmaToken.Invoke(this.inputTextBox, HostHooks.LicenseCode);
        }

        /// <summary>
        /// Stores the entered code as the licence code and closes with OK.
        /// </summary>
        private void OkButton_Click(object e, EventArgs m)
        {
            HostHooks.LicenseCode = this.inputTextBox.Text;
            HostHooks.smethod_0();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void CancelButton_Click(object e, EventArgs m)
        {
            SliderHolder.Invoke(this);
        }

        private static bool MatchesHookName(string e)
        {
            return SingletonHolder063.Invoke(e, HostHooks.LicenseCode);
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing is true, components are disposed only if they no longer equal the
            // shared StaticHolder25 container; otherwise the decision comes from a stored integer.
            if ((!disposing ? BinaryResource.ReadInt(7288) : (this.components == StaticHolder25.Container ? 1 : 0)) == 0)
            {
                SingletonHolder004.InvokeWith(this.components);
            }
            // Base disposal runs on every path, after any component disposal.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager e = FrameHolder.Invoke(EncoderMarker.Invoke(ProviderTypeHandle.GetTypeHandle()));
            this.promptLabel = LabelFactory.Invoke();
            this.okButton = ItemRegistry.Invoke();
            this.cancelButton = ItemRegistry.Invoke();
            this.inputTextBox = TextBoxFactory.Invoke();
            SingletonHolder129.Invoke(this);
            ResourceApplier.InvokeWith(e, this.promptLabel, StringTable.ReadString(433));
            TextSetter.InvokeWith(this.promptLabel, StringTable.ReadString(433));
            ResourceApplier.InvokeWith(e, this.okButton, StringTable.ReadString(446));
            TextSetter.InvokeWith(this.okButton, StringTable.ReadString(446));
            SingletonHolder049.InvokeWith(this.okButton, BinaryResource.ReadInt(7292) != 0);
            SingletonHolder072.InvokeWith(this.okButton, new EventHandler(this.OkButton_Click));
            ResourceApplier.InvokeWith(e, this.cancelButton, StringTable.ReadString(1478));
            TextSetter.InvokeWith(this.cancelButton, StringTable.ReadString(1478));
            SingletonHolder049.InvokeWith(this.cancelButton, BinaryResource.ReadInt(7296) != 0);
            SingletonHolder072.InvokeWith(this.cancelButton, new EventHandler(this.CancelButton_Click));
            ResourceApplier.InvokeWith(e, this.inputTextBox, StringTable.ReadString(1534));
            TextSetter.InvokeWith(this.inputTextBox, StringTable.ReadString(1534));
            AcceptButtonSetter.Invoke(this, this.okButton);
            ResourceApplier.InvokeWith(e, this, StringTable.ReadString(457));
            AutoScaleModeSetter.Invoke(this, (AutoScaleMode) BinaryResource.ReadInt(7300));
            ResolverHolder.InvokeWith(ControlsGetter.Invoke(this), this.inputTextBox);
            ResolverHolder.InvokeWith(ControlsGetter.Invoke(this), this.cancelButton);
            ResolverHolder.InvokeWith(ControlsGetter.Invoke(this), this.okButton);
            ResolverHolder.InvokeWith(ControlsGetter.Invoke(this), this.promptLabel);
            BorderStyleSetter.Invoke(this, (FormBorderStyle) BinaryResource.ReadInt(7304));
            TextSetter.Invoke(this, StringTable.ReadString(1555));
            InstanceHolder112.Invoke(this, BinaryResource.ReadInt(7308) != 0);
            InstanceHolder105.Invoke(this, new EventHandler(this.InputDialog_Load));
            Holder093.Invoke(this, BinaryResource.ReadInt(7312) != 0);
            InstanceHolder41.Invoke(this);
        }
    }
}
