namespace App {
    using System;
    
    
    public sealed partial class QueryForm : System.Windows.Forms.Form {
        
        private System.Windows.Forms.Button startButton;
        
        private System.Windows.Forms.ComboBox symbolComboBox;
        
        private System.Windows.Forms.DateTimePicker fromDatePicker;
        
        private System.Windows.Forms.DateTimePicker toDatePicker;
        
        private System.Windows.Forms.CheckBox timeframeCheckBox1;
        
        private System.Windows.Forms.CheckBox timeframeCheckBox2;
        
        private System.Windows.Forms.CheckBox timeframeCheckBox3;
        
        private System.Windows.Forms.CheckBox timeframeCheckBox4;
        
        private System.Windows.Forms.CheckBox timeframeCheckBox5;
        
        private System.Windows.Forms.CheckBox timeframeCheckBox6;
        
        private System.Windows.Forms.CheckBox timeframeCheckBox7;
        
        private System.Windows.Forms.CheckBox timeframeCheckBox8;
        
        private System.Windows.Forms.Label label1;
        
        private System.Windows.Forms.Label label2;
        
        private System.Windows.Forms.Label label3;
        
        private System.Windows.Forms.Label statusLabel;
        
        private HistoryExporter exporter = Holder040.Resource;

        private System.ComponentModel.IContainer components = NullContainerHolder.Container;
        
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = ComponentResourceManagerFactory.Call(TypeFromHandleResolver.Call(ComponentTypeHandle.GetTypeHandle()));
            this.startButton = ButtonFactory.Call();
            this.symbolComboBox = StaticHolder612.Call();
            this.fromDatePicker = FormatMarker.Call();
            this.toDatePicker = FormatMarker.Call();
            this.timeframeCheckBox1 = CheckBoxFactory.Call();
            this.timeframeCheckBox2 = CheckBoxFactory.Call();
            this.timeframeCheckBox3 = CheckBoxFactory.Call();
            this.timeframeCheckBox4 = CheckBoxFactory.Call();
            this.timeframeCheckBox5 = CheckBoxFactory.Call();
            this.timeframeCheckBox6 = CheckBoxFactory.Call();
            this.timeframeCheckBox7 = CheckBoxFactory.Call();
            this.timeframeCheckBox8 = CheckBoxFactory.Call();
            this.label1 = LabelFactory.Call();
            this.label2 = LabelFactory.Call();
            this.label3 = LabelFactory.Call();
            this.statusLabel = LabelFactory.Call();

            LayoutSuspender.Call(this);
            ResourceApplier.Invoke(resources, this.startButton, StringTable.ReadString(18959));
            ControlNamer.Invoke(this.startButton, StringTable.ReadString(18959));
            UseVisualStyleBackColorSetter.Invoke(this.startButton, BinaryResource.ReadInt(13840) != 0);
            ClickHandlerAdder.Invoke(this.startButton, new System.EventHandler(this.OnStartClick));
            Holder013.Invoke(this.symbolComboBox, BinaryResource.ReadInt(13844) != 0);
            System.Windows.Forms.ComboBox.ObjectCollection symbolItems = SpreadSlot.Invoke(this.symbolComboBox);
            object[] symbolEntries = ObjectArrayFactory.CreateObjectArray(BinaryResource.ReadInt(13848));
            symbolEntries[BinaryResource.ReadInt(13852)] = InstanceHolder106.Invoke(resources, StringTable.ReadString(18974));
            StaticHolder892.Invoke(symbolItems, symbolEntries);
            ResourceApplier.Invoke(resources, this.symbolComboBox, StringTable.ReadString(19009));
            ControlNamer.Invoke(this.symbolComboBox, StringTable.ReadString(19009));
            ResourceApplier.Invoke(resources, this.fromDatePicker, StringTable.ReadString(667));
            BufferPool.Invoke(this.fromDatePicker, (System.Windows.Forms.DateTimePickerFormat)BinaryResource.ReadInt(13856));
            ControlNamer.Invoke(this.fromDatePicker, StringTable.ReadString(667));
            ResourceApplier.Invoke(resources, this.toDatePicker, StringTable.ReadString(658));
            BufferPool.Invoke(this.toDatePicker, (System.Windows.Forms.DateTimePickerFormat)BinaryResource.ReadInt(13860));
            ControlNamer.Invoke(this.toDatePicker, StringTable.ReadString(658));
            ResourceApplier.Invoke(resources, this.timeframeCheckBox1, StringTable.ReadString(17746));
            CheckedSetter.Invoke(this.timeframeCheckBox1, BinaryResource.ReadInt(13864) != 0);
            InstanceHolder139.Invoke(this.timeframeCheckBox1, (System.Windows.Forms.CheckState)BinaryResource.ReadInt(13868));
            ControlNamer.Invoke(this.timeframeCheckBox1, StringTable.ReadString(17746));
            UseVisualStyleBackColorSetter.Invoke(this.timeframeCheckBox1, BinaryResource.ReadInt(13872) != 0);
            ResourceApplier.Invoke(resources, this.timeframeCheckBox2, StringTable.ReadString(17713));
            CheckedSetter.Invoke(this.timeframeCheckBox2, BinaryResource.ReadInt(13876) != 0);
            InstanceHolder139.Invoke(this.timeframeCheckBox2, (System.Windows.Forms.CheckState)BinaryResource.ReadInt(13880));
            ControlNamer.Invoke(this.timeframeCheckBox2, StringTable.ReadString(17713));
            UseVisualStyleBackColorSetter.Invoke(this.timeframeCheckBox2, BinaryResource.ReadInt(13884) != 0);
            ResourceApplier.Invoke(resources, this.timeframeCheckBox3, StringTable.ReadString(17678));
            CheckedSetter.Invoke(this.timeframeCheckBox3, BinaryResource.ReadInt(13888) != 0);
            InstanceHolder139.Invoke(this.timeframeCheckBox3, (System.Windows.Forms.CheckState)BinaryResource.ReadInt(13892));
            ControlNamer.Invoke(this.timeframeCheckBox3, StringTable.ReadString(17678));
            UseVisualStyleBackColorSetter.Invoke(this.timeframeCheckBox3, BinaryResource.ReadInt(13896) != 0);
            ResourceApplier.Invoke(resources, this.timeframeCheckBox4, StringTable.ReadString(17643));
            CheckedSetter.Invoke(this.timeframeCheckBox4, BinaryResource.ReadInt(13900) != 0);
            InstanceHolder139.Invoke(this.timeframeCheckBox4, (System.Windows.Forms.CheckState)BinaryResource.ReadInt(13904));
            ControlNamer.Invoke(this.timeframeCheckBox4, StringTable.ReadString(17643));
            UseVisualStyleBackColorSetter.Invoke(this.timeframeCheckBox4, BinaryResource.ReadInt(13908) != 0);
            ResourceApplier.Invoke(resources, this.timeframeCheckBox5, StringTable.ReadString(17610));
            CheckedSetter.Invoke(this.timeframeCheckBox5, BinaryResource.ReadInt(13912) != 0);
            InstanceHolder139.Invoke(this.timeframeCheckBox5, (System.Windows.Forms.CheckState)BinaryResource.ReadInt(13916));
            ControlNamer.Invoke(this.timeframeCheckBox5, StringTable.ReadString(17610));
            UseVisualStyleBackColorSetter.Invoke(this.timeframeCheckBox5, BinaryResource.ReadInt(13920) != 0);
            ResourceApplier.Invoke(resources, this.timeframeCheckBox6, StringTable.ReadString(17577));
            CheckedSetter.Invoke(this.timeframeCheckBox6, BinaryResource.ReadInt(13924) != 0);
            InstanceHolder139.Invoke(this.timeframeCheckBox6, (System.Windows.Forms.CheckState)BinaryResource.ReadInt(13928));
            ControlNamer.Invoke(this.timeframeCheckBox6, StringTable.ReadString(17577));
            UseVisualStyleBackColorSetter.Invoke(this.timeframeCheckBox6, BinaryResource.ReadInt(13932) != 0);
            ResourceApplier.Invoke(resources, this.timeframeCheckBox7, StringTable.ReadString(17538));
            CheckedSetter.Invoke(this.timeframeCheckBox7, BinaryResource.ReadInt(13936) != 0);
            InstanceHolder139.Invoke(this.timeframeCheckBox7, (System.Windows.Forms.CheckState)BinaryResource.ReadInt(13940));
            ControlNamer.Invoke(this.timeframeCheckBox7, StringTable.ReadString(17538));
            UseVisualStyleBackColorSetter.Invoke(this.timeframeCheckBox7, BinaryResource.ReadInt(13944) != 0);
            ResourceApplier.Invoke(resources, this.timeframeCheckBox8, StringTable.ReadString(17497));
            CheckedSetter.Invoke(this.timeframeCheckBox8, BinaryResource.ReadInt(13948) != 0);
            InstanceHolder139.Invoke(this.timeframeCheckBox8, (System.Windows.Forms.CheckState)BinaryResource.ReadInt(13952));
            ControlNamer.Invoke(this.timeframeCheckBox8, StringTable.ReadString(17497));
            UseVisualStyleBackColorSetter.Invoke(this.timeframeCheckBox8, BinaryResource.ReadInt(13956) != 0);
            ResourceApplier.Invoke(resources, this.label1, StringTable.ReadString(433));
            ControlNamer.Invoke(this.label1, StringTable.ReadString(433));
            ResourceApplier.Invoke(resources, this.label2, StringTable.ReadString(420));
            ControlNamer.Invoke(this.label2, StringTable.ReadString(420));
            ResourceApplier.Invoke(resources, this.label3, StringTable.ReadString(407));
            ControlNamer.Invoke(this.label3, StringTable.ReadString(407));
            ResourceApplier.Invoke(resources, this.statusLabel, StringTable.ReadString(19032));
            ControlNamer.Invoke(this.statusLabel, StringTable.ReadString(19032));
            ResourceApplier.Invoke(resources, this, StringTable.ReadString(457));
            ScaleModeSetter.Call(this, (System.Windows.Forms.AutoScaleMode)BinaryResource.ReadInt(13960));
            ControlAdder.Invoke(ControlsAccessor.Call(this), this.statusLabel);
            ControlAdder.Invoke(ControlsAccessor.Call(this), this.label3);
            ControlAdder.Invoke(ControlsAccessor.Call(this), this.label2);
            ControlAdder.Invoke(ControlsAccessor.Call(this), this.label1);
            ControlAdder.Invoke(ControlsAccessor.Call(this), this.timeframeCheckBox8);
            ControlAdder.Invoke(ControlsAccessor.Call(this), this.timeframeCheckBox7);
            ControlAdder.Invoke(ControlsAccessor.Call(this), this.timeframeCheckBox6);
            ControlAdder.Invoke(ControlsAccessor.Call(this), this.timeframeCheckBox5);
            ControlAdder.Invoke(ControlsAccessor.Call(this), this.timeframeCheckBox4);
            ControlAdder.Invoke(ControlsAccessor.Call(this), this.timeframeCheckBox3);
            ControlAdder.Invoke(ControlsAccessor.Call(this), this.timeframeCheckBox2);
            ControlAdder.Invoke(ControlsAccessor.Call(this), this.timeframeCheckBox1);
            ControlAdder.Invoke(ControlsAccessor.Call(this), this.toDatePicker);
            ControlAdder.Invoke(ControlsAccessor.Call(this), this.fromDatePicker);
            ControlAdder.Invoke(ControlsAccessor.Call(this), this.symbolComboBox);
            ControlAdder.Invoke(ControlsAccessor.Call(this), this.startButton);
            ControlNamer.Call(this, StringTable.ReadString(19047));
            FormLoadBinder.Call(this, new System.EventHandler(this.OnFormLoad));
            LayoutResumer.Call(this, BinaryResource.ReadInt(13964) != 0);
            LayoutPerformer.Call(this);
        }
        
        private void OnProgress(ProgressReport report) {
            if ((report != WriterHolder.Writer)) {
                ControlTextSetter.Invoke(this.statusLabel, StaticHolder1342.Call(StringTable.ReadString(9731), SharedInstance24.Invoke(report), StaticHolder20.Invoke(report)));
            }
            EventPump.Call();
        }
        
        private void OnFinished(ProgressReport report) {
            this.exporter.CloseWriters();
        }
        
        public QueryForm() {
            this.InitializeComponent();
        }
        private void OnStartClick(object sender, System.EventArgs e) {
            TickDataCache cache = new TickDataCache();
            StaticHolder392.Invoke(cache, BinaryResource.ReadInt(13772) != 0);
            InnerToken.Invoke(cache, StringTable.ReadString(18850));
            StaticHolder21.Invoke(cache, StringTable.ReadString(18861));
            WestToken.Invoke(cache, StringTable.ReadString(18878));
            StaticHolder117.Invoke(cache, StringTable.ReadString(18893));
            StaticHolder74.Invoke(cache, BinaryResource.ReadInt(13776));
            cache.DataReceived += new TickDataCache.DataEventHandler(this.OnData);
            cache.ProgressChanged += new TickDataCache.ProgressEventHandler(this.OnProgress);
            cache.InfoReceived += new TickDataCache.InfoEventHandler(this.OnFinished);
            ConfigItem settings = new ConfigItem();
            settings.Configure(StringTable.ReadString(18916));
            this.exporter = new HistoryExporter(settings);
            QueueHolder.Invoke(this.exporter, StaticHolder109.Call());
            Beldelix.Model.Symbol symbol = SymbolFactory.Call(ControlTextGetter.Invoke(this.symbolComboBox));
            System.DateTime from = BoxToken.Invoke(this.fromDatePicker);
            System.DateTime to = BoxToken.Invoke(this.toDatePicker);
            SingletonHolder089.Invoke(InstanceHolder49.Invoke(this.exporter));
            if (((ChannelSlot.Invoke(this.timeframeCheckBox1) ? 1 : 0) != BinaryResource.ReadInt(13780))) {
                StaticHolder125.Invoke(InstanceHolder49.Invoke(this.exporter), Mt4Timeframe.Preset01);
            }
            if (((ChannelSlot.Invoke(this.timeframeCheckBox2) ? 1 : 0) != BinaryResource.ReadInt(13784))) {
                StaticHolder125.Invoke(InstanceHolder49.Invoke(this.exporter), Mt4Timeframe.Preset02);
            }
            if (((ChannelSlot.Invoke(this.timeframeCheckBox3) ? 1 : 0) != BinaryResource.ReadInt(13788))) {
                StaticHolder125.Invoke(InstanceHolder49.Invoke(this.exporter), Mt4Timeframe.Preset03);
            }
            if (((ChannelSlot.Invoke(this.timeframeCheckBox4) ? 1 : 0) != BinaryResource.ReadInt(13792))) {
                StaticHolder125.Invoke(InstanceHolder49.Invoke(this.exporter), Mt4Timeframe.Preset04);
            }
            if (((ChannelSlot.Invoke(this.timeframeCheckBox5) ? 1 : 0) != BinaryResource.ReadInt(13796))) {
                StaticHolder125.Invoke(InstanceHolder49.Invoke(this.exporter), Mt4Timeframe.Preset05);
            }
            if (((ChannelSlot.Invoke(this.timeframeCheckBox6) ? 1 : 0) != BinaryResource.ReadInt(13800))) {
                StaticHolder125.Invoke(InstanceHolder49.Invoke(this.exporter), Mt4Timeframe.Preset06);
            }
            if (((ChannelSlot.Invoke(this.timeframeCheckBox7) ? 1 : 0) != BinaryResource.ReadInt(13804))) {
                StaticHolder125.Invoke(InstanceHolder49.Invoke(this.exporter), Mt4Timeframe.Preset07);
            }
            if (((ChannelSlot.Invoke(this.timeframeCheckBox8) ? 1 : 0) != BinaryResource.ReadInt(13808))) {
                StaticHolder125.Invoke(InstanceHolder49.Invoke(this.exporter), Mt4Timeframe.Preset08);
            }
            SymbolAssigner.Invoke(this.exporter, symbol);
            this.exporter.ExportAll();
            cache.RequestHistory(symbol, from, to, ((LineStyle)(BinaryResource.ReadInt(13812))), ((ToggleState)(BinaryResource.ReadInt(13816))));
        }

        private void OnFormLoad(object sender, System.EventArgs e) {
            System.DateTime now = CurrentTimeGetter.Call();
            System.DateTime from = ToolStripState.Call(ref now, BinaryResource.ReadInt(13824));
            now = CurrentTimeGetter.Call();
            System.DateTime to = DateOffset.Call(ref now, BinaryResource.ReadDouble(13828));
            DateTimePickerValueSetter.Invoke(this.fromDatePicker, from);
            DateTimePickerValueSetter.Invoke(this.toDatePicker, to);
        }

        protected override void Dispose(bool disposing) {
            if ((disposing && ((object)this.components != (object)NullContainerHolder.Container))) {
                ObjectDisposer.Invoke(this.components);
            }
            base.Dispose(disposing);
        }
    }
}
