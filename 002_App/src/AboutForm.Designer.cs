namespace App {
public sealed partial class AboutForm : System.Windows.Forms.Form {

        private System.Windows.Forms.GroupBox groupBoxInfo;
        private System.Windows.Forms.Label infoLabel3;
        private System.Windows.Forms.Label infoLabel4;
        private System.Windows.Forms.Label infoLabel5;
        private System.Windows.Forms.Label infoLabel6;
        private System.Windows.Forms.LinkLabel infoLinkLabel1;
        private System.Windows.Forms.LinkLabel infoLinkLabel2;
        private System.Windows.Forms.Label infoLabel7;
        private System.Windows.Forms.Label infoLabel8;
        private System.Windows.Forms.Label infoLabel9;
        private System.Windows.Forms.Label infoLabel10;
        private System.Windows.Forms.Label infoLabel2;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Label infoLabel1;
        private System.Windows.Forms.GroupBox groupBoxDetails;
        private System.Windows.Forms.Label detailLabel11;
        private System.Windows.Forms.Label detailLabel12;
        private System.Windows.Forms.Label detailLabel9;
        private System.Windows.Forms.Label detailLabel10;
        private System.Windows.Forms.Label detailLabel7;
        private System.Windows.Forms.Label detailLabel8;
        private System.Windows.Forms.Label detailLabel6;
        private System.Windows.Forms.Label detailLabel5;
        private System.Windows.Forms.Label detailLabel3;
        private System.Windows.Forms.Label detailLabel4;
        private System.Windows.Forms.Label detailLabel1;
        private System.Windows.Forms.Label detailLabel2;
        private System.ComponentModel.IContainer components = StaticHolder25.Container;

        public AboutForm() {
            InitializeComponent();
        }

        private void AboutForm_Load(object sender, System.EventArgs e) {
            string text = StringTable.ReadString(1);

            SigmaToken.Call(infoLabel6, text);
            SigmaToken.Call(infoLabel5, StaticHolder112.Invoke());
        }
    
        private void detailLabel7_Click(object sender, System.EventArgs e) {}
        private void detailLabel3_Click(object sender, System.EventArgs e) {}

        /// <summary>
        /// Both link labels show their address as text; a click opens it.
        /// </summary>
        private void OnLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            System.Diagnostics.Process.Start(((System.Windows.Forms.LinkLabel)sender).Text);
        }
    
        protected override void Dispose(bool disposing) {
            if (disposing ? components != StaticHolder25.Container : BinaryResource.ReadInt(4) == 0) SingletonHolder004.Call(components);
            base.Dispose(disposing);
        }
    
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = FrameHolder.Invoke(EncoderMarker.Invoke(TertiaryTypeHandle.GetTertiaryHandle())); groupBoxInfo = StaticHolder32.Invoke();
            groupBoxDetails = StaticHolder32.Invoke();
            detailLabel1 = LabelFactory.Invoke();
            detailLabel2 = LabelFactory.Invoke();
            detailLabel3 = LabelFactory.Invoke();
            detailLabel4 = LabelFactory.Invoke();
            detailLabel5 = LabelFactory.Invoke();
            detailLabel6 = LabelFactory.Invoke();
            detailLabel7 = LabelFactory.Invoke();
            detailLabel8 = LabelFactory.Invoke();
            detailLabel9 = LabelFactory.Invoke();
            detailLabel10 = LabelFactory.Invoke();
            detailLabel11 = LabelFactory.Invoke();
            detailLabel12 = LabelFactory.Invoke();
            infoLabel1 = LabelFactory.Invoke();
            infoLabel2 = LabelFactory.Invoke();
            infoLabel3 = LabelFactory.Invoke();
            infoLabel4 = LabelFactory.Invoke();
            infoLabel5 = LabelFactory.Invoke();
            infoLabel6 = LabelFactory.Invoke();
            infoLinkLabel1 = StaticHolder1352.Invoke();
            infoLinkLabel2 = StaticHolder1352.Invoke();
            infoLabel7 = LabelFactory.Invoke();
            infoLabel8 = LabelFactory.Invoke();
            infoLabel9 = LabelFactory.Invoke();
            infoLabel10 = LabelFactory.Invoke();
            closeButton = ItemRegistry.Invoke();
            SingletonHolder129.Call(groupBoxInfo);
            SingletonHolder129.Call(groupBoxDetails);
            SingletonHolder129.Invoke(this); 
            ResourceApplier.Call(resources, 
                groupBoxInfo, StringTable.ReadString(20));
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                groupBoxDetails); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel1); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel2); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel3); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel4); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel5); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel6); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLinkLabel1); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLinkLabel2); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel7); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel8); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel9); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel10); 
            NameAssigner.Call(groupBoxInfo, StringTable.ReadString(20));
            StaticHolder232.Call(groupBoxInfo, BinaryResource.ReadInt(8) != 0);
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel1); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel2); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel3); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel4); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel5); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel6); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel7); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel8); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel9); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel10); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel11); 
            ResolverHolder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel12); 
             ResourceApplier.Call(resources, 
                groupBoxDetails, StringTable.ReadString(39));
            NameAssigner.Call(groupBoxDetails, StringTable.ReadString(39));
            StaticHolder232.Call(groupBoxDetails, BinaryResource.ReadInt(12) != 0); 
            ResourceApplier.Call(resources, 
                detailLabel1, StringTable.ReadString(58));
            InstanceHolder100.Call(detailLabel1, 
                ColorPalette.Invoke());
            NameAssigner.Call(detailLabel1, StringTable.ReadString(58)); 
            ResourceApplier.Call(resources, 
                detailLabel2, StringTable.ReadString(73));
            NameAssigner.Call(detailLabel2, StringTable.ReadString(73)); 
            ResourceApplier.Call(resources, 
                detailLabel3, StringTable.ReadString(88));
            InstanceHolder100.Call(detailLabel3, 
                ColorPalette.Invoke());
            NameAssigner.Call(detailLabel3, StringTable.ReadString(88));
            System.EventHandler detailLabel3Click = new System.EventHandler(detailLabel3_Click);
            SingletonHolder072.Call(detailLabel3, detailLabel3Click); 
            ResourceApplier.Call(resources, 
                detailLabel4, StringTable.ReadString(103));
            NameAssigner.Call(detailLabel4, StringTable.ReadString(103)); 
            ResourceApplier.Call(resources, 
                detailLabel5, StringTable.ReadString(118));
            InstanceHolder100.Call(detailLabel5, 
                ColorPalette.Invoke());
            NameAssigner.Call(detailLabel5, StringTable.ReadString(118));
            ResourceApplier.Call(resources, 
                detailLabel6, StringTable.ReadString(133));
            NameAssigner.Call(detailLabel6, StringTable.ReadString(133)); 
            ResourceApplier.Call(resources, 
                detailLabel7, StringTable.ReadString(148));
            InstanceHolder100.Call(detailLabel7, 
                ColorPalette.Invoke());
            NameAssigner.Call(detailLabel7, StringTable.ReadString(148));
            System.EventHandler detailLabel7Click = new System.EventHandler(detailLabel7_Click);
            SingletonHolder072.Call(detailLabel7, detailLabel7Click); 
            ResourceApplier.Call(resources, 
                detailLabel8, StringTable.ReadString(163));
            NameAssigner.Call(detailLabel8, StringTable.ReadString(163)); 
            ResourceApplier.Call(resources, 
                detailLabel9, StringTable.ReadString(178));
            InstanceHolder100.Call(detailLabel9, 
                ColorPalette.Invoke());
            NameAssigner.Call(detailLabel9, StringTable.ReadString(178)); 
            ResourceApplier.Call(resources, 
                detailLabel10, StringTable.ReadString(193));
            NameAssigner.Call(detailLabel10, StringTable.ReadString(193)); 
            ResourceApplier.Call(resources, 
                detailLabel11, StringTable.ReadString(206));
            NameAssigner.Call(detailLabel11, StringTable.ReadString(206)); 
            ResourceApplier.Call(resources, 
                detailLabel12, StringTable.ReadString(221));
            InstanceHolder100.Call(detailLabel12, 
                ColorPalette.Invoke());
            NameAssigner.Call(detailLabel12, StringTable.ReadString(221)); 
            InstanceHolder100.Call(infoLabel1, 
                ShortcutMap.Invoke());
            ResourceApplier.Call(resources, 
                infoLabel1, StringTable.ReadString(236));
            NameAssigner.Call(infoLabel1, StringTable.ReadString(236)); 
            InstanceHolder100.Call(infoLabel2, 
                FacadeMarker.Invoke());
            ResourceApplier.Call(resources, 
                infoLabel2, StringTable.ReadString(249));
            NameAssigner.Call(infoLabel2, StringTable.ReadString(249)); 
            ResourceApplier.Call(resources, 
                infoLabel3, StringTable.ReadString(262));
            InstanceHolder100.Call(infoLabel3, 
                ColorPalette.Invoke());
            NameAssigner.Call(infoLabel3, StringTable.ReadString(262)); 
            ResourceApplier.Call(resources, 
                infoLabel4, StringTable.ReadString(275));
            NameAssigner.Call(infoLabel4, StringTable.ReadString(275)); 
            ResourceApplier.Call(resources, 
                infoLabel5, StringTable.ReadString(288));
            InstanceHolder100.Call(infoLabel5, 
                ColorPalette.Invoke());
            NameAssigner.Call(infoLabel5, StringTable.ReadString(288)); 
            ResourceApplier.Call(resources, 
                infoLabel6, StringTable.ReadString(323));
            InstanceHolder100.Call(infoLabel6, 
                ColorPalette.Invoke());
            NameAssigner.Call(infoLabel6, StringTable.ReadString(323)); 
            ResourceApplier.Call(resources, 
                infoLinkLabel1, StringTable.ReadString(352));
            NameAssigner.Call(infoLinkLabel1, StringTable.ReadString(352));
            FilterSlot.Call(infoLinkLabel1, BinaryResource.ReadInt(16) != 0);
            LinkClickedBinder.Call(infoLinkLabel1, 
                new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnLinkClicked)); 
            ResourceApplier.Call(resources, 
                infoLinkLabel2, StringTable.ReadString(373));
            NameAssigner.Call(infoLinkLabel2, StringTable.ReadString(373));
            FilterSlot.Call(infoLinkLabel2, BinaryResource.ReadInt(20) != 0);
            LinkClickedBinder.Call(infoLinkLabel2, 
                new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnLinkClicked)); 
            ResourceApplier.Call(resources, 
                infoLabel7, StringTable.ReadString(394));
            NameAssigner.Call(infoLabel7, StringTable.ReadString(394)); 
            ResourceApplier.Call(resources, 
                infoLabel8, StringTable.ReadString(407));
            NameAssigner.Call(infoLabel8, StringTable.ReadString(407)); 
            ResourceApplier.Call(resources, 
                infoLabel9, StringTable.ReadString(420));
            NameAssigner.Call(infoLabel9, StringTable.ReadString(420)); 
            ResourceApplier.Call(resources, 
                infoLabel10, StringTable.ReadString(433));
            NameAssigner.Call(infoLabel10, StringTable.ReadString(433)); 
            ResourceApplier.Call(resources, 
                closeButton, StringTable.ReadString(446));
            ZoomController.Call(closeButton, (System.Windows.Forms.DialogResult)BinaryResource.ReadInt(24));
            NameAssigner.Call(closeButton, StringTable.ReadString(446)); 
            SingletonHolder049.Call(closeButton, BinaryResource.ReadInt(28) != 0); 
            DefaultButtonAssigner.Invoke(this, closeButton); 
            ResourceApplier.Call(resources, 
                this, StringTable.ReadString(457));
            ScaleModeAssigner.Invoke(this, (System.Windows.Forms.AutoScaleMode)BinaryResource.ReadInt(32));
            PoolHolder.Invoke(this, closeButton); 
            ResolverHolder.Call(ControlCollectionAccessor.Invoke(this), 
                closeButton); 
            ResolverHolder.Call(ControlCollectionAccessor.Invoke(this), 
                groupBoxInfo); 
            BorderStyleAssigner.Invoke(this, (System.Windows.Forms.FormBorderStyle)BinaryResource.ReadInt(36));
            NameAssigner.Invoke(this, StringTable.ReadString(468));
            System.EventHandler loadHandler = new System.EventHandler(AboutForm_Load);
            InstanceHolder105.Invoke(this, loadHandler);
             Holder093.Call(groupBoxInfo, BinaryResource.ReadInt(40) != 0);
             InstanceHolder41.Call(groupBoxInfo);
            Holder093.Call(groupBoxDetails, BinaryResource.ReadInt(44) != 0);
            InstanceHolder41.Call(groupBoxDetails);
            Holder093.Invoke(this, BinaryResource.ReadInt(48) != 0);
        }
    }
}
