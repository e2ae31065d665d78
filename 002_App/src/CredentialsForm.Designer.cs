namespace App
{
    public sealed class CredentialsForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = NullContainerHolder.Container;

        public CredentialsForm()
        {
            InitializeComponent();
        }

        private void copyThirdButton_Click(object sender, System.EventArgs args)
        {
            try
            {
                ClipboardTextSetter.Call(ControlTextGetter.Invoke(thirdValueTextBox));
            }
            catch (System.Exception)
            {
            }
        }

        private void copySecondButton_Click(object sender, System.EventArgs args)
        {
            try
            {
                ClipboardTextSetter.Call(ControlTextGetter.Invoke(secondValueTextBox));
            }
            catch (System.Exception)
            {
            }
        }

        private void copyFirstButton_Click(object sender, System.EventArgs args)
        {
            try
            {
                ClipboardTextSetter.Call(ControlTextGetter.Invoke(firstValueTextBox));
            }
            catch (System.Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if ((byte)(disposing ? (ReferenceEquals(components, NullContainerHolder.Container) ? 1 : 0) : BinaryResource.ReadInt(7116)) == 0)
            {
                ObjectDisposer.Invoke(components);
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = ComponentResourceManagerFactory.Call(TypeFromHandleResolver.Call(CredentialsFormTypeHandle.GetTypeHandle()));
            groupBox = GroupBoxFactory.Call();
            copyFirstButton = ButtonFactory.Call();
            firstValueTextBox = TextBoxFactory.Call();
            firstPictureBox = PictureBoxFactory.Call();
            infoLabel = LabelFactory.Call();
            copySecondButton = ButtonFactory.Call();
            secondValueTextBox = TextBoxFactory.Call();
            secondPictureBox = PictureBoxFactory.Call();
            thirdPictureBox = PictureBoxFactory.Call();
            copyThirdButton = ButtonFactory.Call();
            thirdValueTextBox = TextBoxFactory.Call();
            LayoutSuspender.Invoke(groupBox);
            BeginInitProxy.Invoke(firstPictureBox);
            BeginInitProxy.Invoke(secondPictureBox);
            BeginInitProxy.Invoke(thirdPictureBox);
            LayoutSuspender.Call(this);
            ResourceApplier.Invoke(resources, groupBox, StringTable.ReadString(20));
            ControlAdder.Invoke(ControlsAccessor.Invoke(groupBox), copyFirstButton);
            ControlAdder.Invoke(ControlsAccessor.Invoke(groupBox), firstValueTextBox);
            ControlAdder.Invoke(ControlsAccessor.Invoke(groupBox), firstPictureBox);
            ControlAdder.Invoke(ControlsAccessor.Invoke(groupBox), infoLabel);
            ControlAdder.Invoke(ControlsAccessor.Invoke(groupBox), copySecondButton);
            ControlAdder.Invoke(ControlsAccessor.Invoke(groupBox), secondValueTextBox);
            ControlAdder.Invoke(ControlsAccessor.Invoke(groupBox), secondPictureBox);
            ControlAdder.Invoke(ControlsAccessor.Invoke(groupBox), thirdPictureBox);
            ControlAdder.Invoke(ControlsAccessor.Invoke(groupBox), copyThirdButton);
            ControlAdder.Invoke(ControlsAccessor.Invoke(groupBox), thirdValueTextBox);
            NameSetter.Invoke(groupBox, StringTable.ReadString(20));
            GroupBoxTabStopSetter.Invoke(groupBox, BinaryResource.ReadInt(7120) != 0);
            ResourceApplier.Invoke(resources, copyFirstButton, StringTable.ReadString(1180));
            NameSetter.Invoke(copyFirstButton, StringTable.ReadString(1180));
            UseVisualStyleBackColorSetter.Invoke(copyFirstButton, BinaryResource.ReadInt(7124) != 0);
            ClickHandlerAdder.Invoke(copyFirstButton, new System.EventHandler(copyFirstButton_Click));
            ResourceApplier.Invoke(resources, firstValueTextBox, StringTable.ReadString(1207));
            BackColorSetter.Invoke(firstValueTextBox, WindowColorGetter.Call());
            NameSetter.Invoke(firstValueTextBox, StringTable.ReadString(1207));
            ReadOnlySetter.Invoke(firstValueTextBox, BinaryResource.ReadInt(7128) != 0);
            ResourceApplier.Invoke(resources, firstPictureBox, StringTable.ReadString(1240));
            NameSetter.Invoke(firstPictureBox, StringTable.ReadString(1240));
            PictureBoxTabStopSetter.Invoke(firstPictureBox, BinaryResource.ReadInt(7132) != 0);
            ResourceApplier.Invoke(resources, infoLabel, StringTable.ReadString(433));
            NameSetter.Invoke(infoLabel, StringTable.ReadString(433));
            ResourceApplier.Invoke(resources, copySecondButton, StringTable.ReadString(1263));
            NameSetter.Invoke(copySecondButton, StringTable.ReadString(1263));
            UseVisualStyleBackColorSetter.Invoke(copySecondButton, BinaryResource.ReadInt(7136) != 0);
            ClickHandlerAdder.Invoke(copySecondButton, new System.EventHandler(copySecondButton_Click));
            ResourceApplier.Invoke(resources, secondValueTextBox, StringTable.ReadString(1284));
            BackColorSetter.Invoke(secondValueTextBox, WindowColorGetter.Call());
            NameSetter.Invoke(secondValueTextBox, StringTable.ReadString(1284));
            ReadOnlySetter.Invoke(secondValueTextBox, BinaryResource.ReadInt(7140) != 0);
            ResourceApplier.Invoke(resources, secondPictureBox, StringTable.ReadString(1311));
            NameSetter.Invoke(secondPictureBox, StringTable.ReadString(1311));
            PictureBoxTabStopSetter.Invoke(secondPictureBox, BinaryResource.ReadInt(7144) != 0);
            ResourceApplier.Invoke(resources, thirdPictureBox, StringTable.ReadString(510));
            NameSetter.Invoke(thirdPictureBox, StringTable.ReadString(510));
            PictureBoxTabStopSetter.Invoke(thirdPictureBox, BinaryResource.ReadInt(7148) != 0);
            ResourceApplier.Invoke(resources, copyThirdButton, StringTable.ReadString(1334));
            NameSetter.Invoke(copyThirdButton, StringTable.ReadString(1334));
            UseVisualStyleBackColorSetter.Invoke(copyThirdButton, BinaryResource.ReadInt(7152) != 0);
            ClickHandlerAdder.Invoke(copyThirdButton, new System.EventHandler(copyThirdButton_Click));
            ResourceApplier.Invoke(resources, thirdValueTextBox, StringTable.ReadString(1355));
            BackColorSetter.Invoke(thirdValueTextBox, WindowColorGetter.Call());
            NameSetter.Invoke(thirdValueTextBox, StringTable.ReadString(1355));
            ReadOnlySetter.Invoke(thirdValueTextBox, BinaryResource.ReadInt(7156) != 0);
            ResourceApplier.Invoke(resources, this, StringTable.ReadString(457));
            AutoScaleSetter.Call(this, (System.Windows.Forms.AutoScaleMode)BinaryResource.ReadInt(7160));
            ControlAdder.Invoke(ControlsAccessor.Call(this), groupBox);
            BorderStyleSetter.Call(this, (System.Windows.Forms.FormBorderStyle)BinaryResource.ReadInt(7164));
            NameSetter.Call(this, StringTable.ReadString(1382));
            LayoutResumer.Invoke(groupBox, BinaryResource.ReadInt(7168) != 0);
            LayoutPerformer.Invoke(groupBox);
            EndInitProxy.Invoke(firstPictureBox);
            EndInitProxy.Invoke(secondPictureBox);
            EndInitProxy.Invoke(thirdPictureBox);
            LayoutResumer.Call(this, BinaryResource.ReadInt(7172) != 0);
        }
        #endregion
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.PictureBox secondPictureBox;
        private System.Windows.Forms.PictureBox thirdPictureBox;
        private System.Windows.Forms.Button copyThirdButton;
        private System.Windows.Forms.TextBox thirdValueTextBox;
        private System.Windows.Forms.TextBox secondValueTextBox;
        private System.Windows.Forms.Button copySecondButton;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Button copyFirstButton;
        private System.Windows.Forms.TextBox firstValueTextBox;
        private System.Windows.Forms.PictureBox firstPictureBox;
    }
}
