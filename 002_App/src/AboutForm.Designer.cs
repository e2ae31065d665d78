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
        private System.ComponentModel.IContainer components = NullContainerHolder.Container;

        public AboutForm() {
            InitializeComponent();
        }

        private void AboutForm_Load(object sender, System.EventArgs e) {
            string text = StringTable.ReadString(1);

            ControlTextSetter.Call(infoLabel6, text);
            ControlTextSetter.Call(infoLabel5, ProductVersionGetter.Invoke());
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
            if (disposing ? components != NullContainerHolder.Container : BinaryResource.ReadInt(4) == 0) ObjectDisposer.Call(components);
            base.Dispose(disposing);
        }
    
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = ComponentResourceManagerFactory.Invoke(TypeFromHandleResolver.Invoke(AboutFormTypeHandle.GetTertiaryHandle())); groupBoxInfo = GroupBoxFactory.Invoke();
            groupBoxDetails = GroupBoxFactory.Invoke();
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
            infoLinkLabel1 = LinkLabelFactory.Invoke();
            infoLinkLabel2 = LinkLabelFactory.Invoke();
            infoLabel7 = LabelFactory.Invoke();
            infoLabel8 = LabelFactory.Invoke();
            infoLabel9 = LabelFactory.Invoke();
            infoLabel10 = LabelFactory.Invoke();
            closeButton = ButtonFactory.Invoke();
            LayoutSuspender.Call(groupBoxInfo);
            LayoutSuspender.Call(groupBoxDetails);
            LayoutSuspender.Invoke(this); 
            ResourceApplier.Call(resources, 
                groupBoxInfo, StringTable.ReadString(20));
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                groupBoxDetails); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel1); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel2); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel3); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel4); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel5); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel6); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLinkLabel1); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLinkLabel2); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel7); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel8); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel9); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxInfo), 
                infoLabel10); 
            NameSetter.Call(groupBoxInfo, StringTable.ReadString(20));
            GroupBoxTabStopSetter.Call(groupBoxInfo, BinaryResource.ReadInt(8) != 0);
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel1); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel2); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel3); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel4); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel5); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel6); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel7); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel8); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel9); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel10); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel11); 
            ControlAdder.Call(ControlCollectionAccessor.Call(groupBoxDetails), 
                detailLabel12); 
             ResourceApplier.Call(resources, 
                groupBoxDetails, StringTable.ReadString(39));
            NameSetter.Call(groupBoxDetails, StringTable.ReadString(39));
            GroupBoxTabStopSetter.Call(groupBoxDetails, BinaryResource.ReadInt(12) != 0); 
            ResourceApplier.Call(resources, 
                detailLabel1, StringTable.ReadString(58));
            ForeColorSetter.Call(detailLabel1, 
                ControlDarkDarkColorGetter.Invoke());
            NameSetter.Call(detailLabel1, StringTable.ReadString(58)); 
            ResourceApplier.Call(resources, 
                detailLabel2, StringTable.ReadString(73));
            NameSetter.Call(detailLabel2, StringTable.ReadString(73)); 
            ResourceApplier.Call(resources, 
                detailLabel3, StringTable.ReadString(88));
            ForeColorSetter.Call(detailLabel3, 
                ControlDarkDarkColorGetter.Invoke());
            NameSetter.Call(detailLabel3, StringTable.ReadString(88));
            System.EventHandler detailLabel3Click = new System.EventHandler(detailLabel3_Click);
            ClickHandlerAdder.Call(detailLabel3, detailLabel3Click); 
            ResourceApplier.Call(resources, 
                detailLabel4, StringTable.ReadString(103));
            NameSetter.Call(detailLabel4, StringTable.ReadString(103)); 
            ResourceApplier.Call(resources, 
                detailLabel5, StringTable.ReadString(118));
            ForeColorSetter.Call(detailLabel5, 
                ControlDarkDarkColorGetter.Invoke());
            NameSetter.Call(detailLabel5, StringTable.ReadString(118));
            ResourceApplier.Call(resources, 
                detailLabel6, StringTable.ReadString(133));
            NameSetter.Call(detailLabel6, StringTable.ReadString(133)); 
            ResourceApplier.Call(resources, 
                detailLabel7, StringTable.ReadString(148));
            ForeColorSetter.Call(detailLabel7, 
                ControlDarkDarkColorGetter.Invoke());
            NameSetter.Call(detailLabel7, StringTable.ReadString(148));
            System.EventHandler detailLabel7Click = new System.EventHandler(detailLabel7_Click);
            ClickHandlerAdder.Call(detailLabel7, detailLabel7Click); 
            ResourceApplier.Call(resources, 
                detailLabel8, StringTable.ReadString(163));
            NameSetter.Call(detailLabel8, StringTable.ReadString(163)); 
            ResourceApplier.Call(resources, 
                detailLabel9, StringTable.ReadString(178));
            ForeColorSetter.Call(detailLabel9, 
                ControlDarkDarkColorGetter.Invoke());
            NameSetter.Call(detailLabel9, StringTable.ReadString(178)); 
            ResourceApplier.Call(resources, 
                detailLabel10, StringTable.ReadString(193));
            NameSetter.Call(detailLabel10, StringTable.ReadString(193)); 
            ResourceApplier.Call(resources, 
                detailLabel11, StringTable.ReadString(206));
            NameSetter.Call(detailLabel11, StringTable.ReadString(206)); 
            ResourceApplier.Call(resources, 
                detailLabel12, StringTable.ReadString(221));
            ForeColorSetter.Call(detailLabel12, 
                ControlDarkDarkColorGetter.Invoke());
            NameSetter.Call(detailLabel12, StringTable.ReadString(221)); 
            ForeColorSetter.Call(infoLabel1, 
                HotTrackColorGetter.Invoke());
            ResourceApplier.Call(resources, 
                infoLabel1, StringTable.ReadString(236));
            NameSetter.Call(infoLabel1, StringTable.ReadString(236)); 
            ForeColorSetter.Call(infoLabel2, 
                HotTrackColorGetter.Invoke());
            ResourceApplier.Call(resources, 
                infoLabel2, StringTable.ReadString(249));
            NameSetter.Call(infoLabel2, StringTable.ReadString(249)); 
            ResourceApplier.Call(resources, 
                infoLabel3, StringTable.ReadString(262));
            ForeColorSetter.Call(infoLabel3, 
                ControlDarkDarkColorGetter.Invoke());
            NameSetter.Call(infoLabel3, StringTable.ReadString(262)); 
            ResourceApplier.Call(resources, 
                infoLabel4, StringTable.ReadString(275));
            NameSetter.Call(infoLabel4, StringTable.ReadString(275)); 
            ResourceApplier.Call(resources, 
                infoLabel5, StringTable.ReadString(288));
            ForeColorSetter.Call(infoLabel5, 
                ControlDarkDarkColorGetter.Invoke());
            NameSetter.Call(infoLabel5, StringTable.ReadString(288)); 
            ResourceApplier.Call(resources, 
                infoLabel6, StringTable.ReadString(323));
            ForeColorSetter.Call(infoLabel6, 
                ControlDarkDarkColorGetter.Invoke());
            NameSetter.Call(infoLabel6, StringTable.ReadString(323)); 
            ResourceApplier.Call(resources, 
                infoLinkLabel1, StringTable.ReadString(352));
            NameSetter.Call(infoLinkLabel1, StringTable.ReadString(352));
            LinkLabelTabStopSetter.Call(infoLinkLabel1, BinaryResource.ReadInt(16) != 0);
            LinkClickedBinder.Call(infoLinkLabel1, 
                new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnLinkClicked)); 
            ResourceApplier.Call(resources, 
                infoLinkLabel2, StringTable.ReadString(373));
            NameSetter.Call(infoLinkLabel2, StringTable.ReadString(373));
            LinkLabelTabStopSetter.Call(infoLinkLabel2, BinaryResource.ReadInt(20) != 0);
            LinkClickedBinder.Call(infoLinkLabel2, 
                new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnLinkClicked)); 
            ResourceApplier.Call(resources, 
                infoLabel7, StringTable.ReadString(394));
            NameSetter.Call(infoLabel7, StringTable.ReadString(394)); 
            ResourceApplier.Call(resources, 
                infoLabel8, StringTable.ReadString(407));
            NameSetter.Call(infoLabel8, StringTable.ReadString(407)); 
            ResourceApplier.Call(resources, 
                infoLabel9, StringTable.ReadString(420));
            NameSetter.Call(infoLabel9, StringTable.ReadString(420)); 
            ResourceApplier.Call(resources, 
                infoLabel10, StringTable.ReadString(433));
            NameSetter.Call(infoLabel10, StringTable.ReadString(433)); 
            ResourceApplier.Call(resources, 
                closeButton, StringTable.ReadString(446));
            DialogResultSetter.Call(closeButton, (System.Windows.Forms.DialogResult)BinaryResource.ReadInt(24));
            NameSetter.Call(closeButton, StringTable.ReadString(446)); 
            UseVisualStyleBackColorSetter.Call(closeButton, BinaryResource.ReadInt(28) != 0); 
            DefaultButtonAssigner.Invoke(this, closeButton); 
            ResourceApplier.Call(resources, 
                this, StringTable.ReadString(457));
            ScaleModeAssigner.Invoke(this, (System.Windows.Forms.AutoScaleMode)BinaryResource.ReadInt(32));
            CancelButtonSetter.Invoke(this, closeButton); 
            ControlAdder.Call(ControlCollectionAccessor.Invoke(this), 
                closeButton); 
            ControlAdder.Call(ControlCollectionAccessor.Invoke(this), 
                groupBoxInfo); 
            BorderStyleAssigner.Invoke(this, (System.Windows.Forms.FormBorderStyle)BinaryResource.ReadInt(36));
            NameSetter.Invoke(this, StringTable.ReadString(468));
            System.EventHandler loadHandler = new System.EventHandler(AboutForm_Load);
            FormLoadBinder.Invoke(this, loadHandler);
             LayoutResumer.Call(groupBoxInfo, BinaryResource.ReadInt(40) != 0);
             LayoutPerformer.Call(groupBoxInfo);
            LayoutResumer.Call(groupBoxDetails, BinaryResource.ReadInt(44) != 0);
            LayoutPerformer.Call(groupBoxDetails);
            LayoutResumer.Invoke(this, BinaryResource.ReadInt(48) != 0);
        }
    }
}
