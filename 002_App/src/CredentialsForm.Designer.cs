namespace App
{
    public sealed class CredentialsForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = StaticHolder25.Container;

        public CredentialsForm()
        {
            InitializeComponent();
        }

        private void copyThirdButton_Click(object sender, System.EventArgs args)
        {
            try
            {
                StaticHolder1242.Call(SidebarNav.Invoke(thirdValueTextBox));
            }
            catch (System.Exception)
            {
            }
        }

        private void copySecondButton_Click(object sender, System.EventArgs args)
        {
            try
            {
                StaticHolder1242.Call(SidebarNav.Invoke(secondValueTextBox));
            }
            catch (System.Exception)
            {
            }
        }

        private void copyFirstButton_Click(object sender, System.EventArgs args)
        {
            try
            {
                StaticHolder1242.Call(SidebarNav.Invoke(firstValueTextBox));
            }
            catch (System.Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if ((byte)(disposing ? (ReferenceEquals(components, StaticHolder25.Container) ? 1 : 0) : BinaryResource.ReadInt(7116)) == 0)
            {
                SingletonHolder004.Invoke(components);
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = FrameHolder.Call(EncoderMarker.Call(ResultTypeHandle.GetTypeHandle()));
            groupBox = StaticHolder32.Call();
            copyFirstButton = ItemRegistry.Call();
            firstValueTextBox = TextBoxFactory.Call();
            firstPictureBox = PictureBoxFactory.Call();
            infoLabel = LabelFactory.Call();
            copySecondButton = ItemRegistry.Call();
            secondValueTextBox = TextBoxFactory.Call();
            secondPictureBox = PictureBoxFactory.Call();
            thirdPictureBox = PictureBoxFactory.Call();
            copyThirdButton = ItemRegistry.Call();
            thirdValueTextBox = TextBoxFactory.Call();
            SingletonHolder129.Invoke(groupBox);
            BeginInitProxy.Invoke(firstPictureBox);
            BeginInitProxy.Invoke(secondPictureBox);
            BeginInitProxy.Invoke(thirdPictureBox);
            SingletonHolder129.Call(this);
            ResourceApplier.Invoke(resources, groupBox, StringTable.ReadString(20));
            ResolverHolder.Invoke(ControlsAccessor.Invoke(groupBox), copyFirstButton);
            ResolverHolder.Invoke(ControlsAccessor.Invoke(groupBox), firstValueTextBox);
            ResolverHolder.Invoke(ControlsAccessor.Invoke(groupBox), firstPictureBox);
            ResolverHolder.Invoke(ControlsAccessor.Invoke(groupBox), infoLabel);
            ResolverHolder.Invoke(ControlsAccessor.Invoke(groupBox), copySecondButton);
            ResolverHolder.Invoke(ControlsAccessor.Invoke(groupBox), secondValueTextBox);
            ResolverHolder.Invoke(ControlsAccessor.Invoke(groupBox), secondPictureBox);
            ResolverHolder.Invoke(ControlsAccessor.Invoke(groupBox), thirdPictureBox);
            ResolverHolder.Invoke(ControlsAccessor.Invoke(groupBox), copyThirdButton);
            ResolverHolder.Invoke(ControlsAccessor.Invoke(groupBox), thirdValueTextBox);
            NameSetter.Invoke(groupBox, StringTable.ReadString(20));
            StaticHolder232.Invoke(groupBox, BinaryResource.ReadInt(7120) != 0);
            ResourceApplier.Invoke(resources, copyFirstButton, StringTable.ReadString(1180));
            NameSetter.Invoke(copyFirstButton, StringTable.ReadString(1180));
            SingletonHolder049.Invoke(copyFirstButton, BinaryResource.ReadInt(7124) != 0);
            SingletonHolder072.Invoke(copyFirstButton, new System.EventHandler(copyFirstButton_Click));
            ResourceApplier.Invoke(resources, firstValueTextBox, StringTable.ReadString(1207));
            BackColorSetter.Invoke(firstValueTextBox, Holder033.Call());
            NameSetter.Invoke(firstValueTextBox, StringTable.ReadString(1207));
            StaticHolder502.Invoke(firstValueTextBox, BinaryResource.ReadInt(7128) != 0);
            ResourceApplier.Invoke(resources, firstPictureBox, StringTable.ReadString(1240));
            NameSetter.Invoke(firstPictureBox, StringTable.ReadString(1240));
            LeafSlot.Invoke(firstPictureBox, BinaryResource.ReadInt(7132) != 0);
            ResourceApplier.Invoke(resources, infoLabel, StringTable.ReadString(433));
            NameSetter.Invoke(infoLabel, StringTable.ReadString(433));
            ResourceApplier.Invoke(resources, copySecondButton, StringTable.ReadString(1263));
            NameSetter.Invoke(copySecondButton, StringTable.ReadString(1263));
            SingletonHolder049.Invoke(copySecondButton, BinaryResource.ReadInt(7136) != 0);
            SingletonHolder072.Invoke(copySecondButton, new System.EventHandler(copySecondButton_Click));
            ResourceApplier.Invoke(resources, secondValueTextBox, StringTable.ReadString(1284));
            BackColorSetter.Invoke(secondValueTextBox, Holder033.Call());
            NameSetter.Invoke(secondValueTextBox, StringTable.ReadString(1284));
            StaticHolder502.Invoke(secondValueTextBox, BinaryResource.ReadInt(7140) != 0);
            ResourceApplier.Invoke(resources, secondPictureBox, StringTable.ReadString(1311));
            NameSetter.Invoke(secondPictureBox, StringTable.ReadString(1311));
            LeafSlot.Invoke(secondPictureBox, BinaryResource.ReadInt(7144) != 0);
            ResourceApplier.Invoke(resources, thirdPictureBox, StringTable.ReadString(510));
            NameSetter.Invoke(thirdPictureBox, StringTable.ReadString(510));
            LeafSlot.Invoke(thirdPictureBox, BinaryResource.ReadInt(7148) != 0);
            ResourceApplier.Invoke(resources, copyThirdButton, StringTable.ReadString(1334));
            NameSetter.Invoke(copyThirdButton, StringTable.ReadString(1334));
            SingletonHolder049.Invoke(copyThirdButton, BinaryResource.ReadInt(7152) != 0);
            SingletonHolder072.Invoke(copyThirdButton, new System.EventHandler(copyThirdButton_Click));
            ResourceApplier.Invoke(resources, thirdValueTextBox, StringTable.ReadString(1355));
            BackColorSetter.Invoke(thirdValueTextBox, Holder033.Call());
            NameSetter.Invoke(thirdValueTextBox, StringTable.ReadString(1355));
            StaticHolder502.Invoke(thirdValueTextBox, BinaryResource.ReadInt(7156) != 0);
            ResourceApplier.Invoke(resources, this, StringTable.ReadString(457));
            AutoScaleSetter.Call(this, (System.Windows.Forms.AutoScaleMode)BinaryResource.ReadInt(7160));
            ResolverHolder.Invoke(ControlsAccessor.Call(this), groupBox);
            BorderStyleSetter.Call(this, (System.Windows.Forms.FormBorderStyle)BinaryResource.ReadInt(7164));
            NameSetter.Call(this, StringTable.ReadString(1382));
            Holder093.Invoke(groupBox, BinaryResource.ReadInt(7168) != 0);
            InstanceHolder41.Invoke(groupBox);
            FontHolder.Invoke(firstPictureBox);
            FontHolder.Invoke(secondPictureBox);
            FontHolder.Invoke(thirdPictureBox);
            Holder093.Call(this, BinaryResource.ReadInt(7172) != 0);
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
