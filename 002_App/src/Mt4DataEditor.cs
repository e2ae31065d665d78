namespace App {
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;
    using Beldelix;
    
    public sealed partial class Mt4DataEditor : Form {
        
        private GroupBox generalGroup;
        private TabControl settingsTabs;
        private TabPage mainTab;
        private GroupBox filePathGroup;
        private TextBox NameTextBox;
        private Label fileLabel;
        private GroupBox loggingGroup;
        private CheckBox EnabledCheckBox;
        private TextBox DescriptionTextBox;
        private Label notesLabel;
        private TextBox TitleTextBox;
        private Label priceLabel;
        private TextBox StartTextBox;
        private Label volumeLabel;
        private TextBox CountTextBox;
        private Label ratioLabel;
        private TextBox KeyTextBox;
        private Label startTimeLabel;
        private TextBox ValueTextBox;
        private Label endTimeLabel;
        private TextBox NoteTextBox;
        private Label sizeLabel;
        private TextBox PathTextBox;
        private Label offsetLabel;
        private ToolStrip toolbar;
        private ToolStripButton openButton;
        private GroupBox statusGroup;
        private Label versionLabel;
        private Label nameLabel;
        private Label countLabel;
        private Label dateLabel;
        private Label timeLabel;
        private Label idLabel;
        private Label pathLabel;
        private Label modeLabel;
        private ToolStripButton saveButton;
        private Label portLabel;
        private Label hostLabel;
        private ToolStripSeparator toolbarSeparator;
        private Label statusLabel;
        private Label serverLabel;
        private Label rateLabel;
        private Label spreadLabel;
        private MenuStrip mainMenu;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem editMenu;
        private ToolStripMenuItem helpMenu;
        private ToolStripSeparator menuSeparator;
        private ToolStripMenuItem exitMenuItem;
        private ComboBox TypeComboBox;
        private Label symbolLabel;
        private ComboBox LevelComboBox;
        private GroupBox accountGroup;
        private TextBox WidthTextBox;
        private Label loginLabel;
        private Label passwordLabel;
        private TextBox HeightTextBox;
        private Label serverNameLabel;
        private TextBox MinSizeTextBox;
        private Label brokerLabel;
        private TextBox MaxSizeTextBox;
        private Label commentLabel;
        private TextBox OffsetTextBox;
        private Label folderLabel;
        private TextBox ViewsTextBox;
        private Label depthLabel;
        private TextBox HitsTextBox;
        private Label retryLabel;
        private TextBox RatioTextBox;
        private Label timeoutLabel;
        private TextBox MarginTextBox;
        private Label intervalLabel;
        private TextBox LimitTextBox;
        private Label batchLabel;
        private TextBox RankTextBox;
        private Label limitLabel;
        private TextBox OrderTextBox;
        private Label thresholdLabel;
        private TextBox StampTextBox;
        private Label levelLabel;
        private TextBox WeightTextBox;
        private Label prefixLabel;
        private TextBox ScoreTextBox;
        private Label suffixLabel;
        private TextBox FormatTextBox;
        private Label channelLabel;
        private TextBox DepthTextBox;
        private Label queueLabel;
        private TextBox ScaleTextBox;
        private Label bufferLabel;
        private TextBox AverageTextBox;
        private Label sessionLabel;
        private TextBox LabelTextBox;
        private Label tagLabel;
        private TextBox IndexTextBox;
        private Label keyLabel;
        private TextBox TotalTextBox;
        private Label modeNoteLabel;
        private Label footerLabel;
        private string filename;
        private Beldelix.Mt4ConfigSection config;
        private ModelFile record;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because the designer code creates every control the
        /// other methods write to.
        /// </summary>
        public Mt4DataEditor(Beldelix.Mt4ConfigSection config) {
            this.InitializeComponent();
            // Filename starts empty, so the first open dialog starts in the configured data folder
            // and does not preselect a file.
            this.Filename = string.Empty;
            this.Config = config;
            this.Record = new ModelFile();
        }

        public string Filename {
            get { return this.filename; }
            set { this.filename = value; }
        }

        public Beldelix.Mt4ConfigSection Config {
            get { return this.config; }
            set { this.config = value; }
        }

        private ModelFile Record {
            get { return this.record; }
            set { this.record = value; }
        }

        private void OnSymbolChanged(object sender, System.EventArgs e) {
        }

        private void OnTimeframeChanged(object sender, System.EventArgs e) {
        }

        private void OnSaveClicked(object sender, System.EventArgs e) {
            this.OnLoad(this.Record);
            this.Record.Save(this.Filename);
        }

        private void OnExitClicked(object sender, System.EventArgs e) {
            this.Close();
        }

        private void OnOpenClicked(object sender, System.EventArgs e) {
            this.OpenConfigFile();
        }
        
        /// <summary>
        /// Shows an open dialog and loads the chosen file into a new ModelFile. Filename, Record
        /// and the status label change only after Load and ShowRecord both return. If either
        /// throws, the previous file and record stay current. Labels that ShowRecord had already
        /// filled keep their new text.
        /// </summary>
        protected void OpenConfigFile() {
            using (OpenFileDialog dialog = new OpenFileDialog()) {
                dialog.RestoreDirectory = (BinaryResource.ReadInt(7424) != 0);
                dialog.CheckFileExists = (BinaryResource.ReadInt(7428) != 0);
                dialog.Title = StringTable.ReadString(1753);
                dialog.Filter = StringTable.ReadString(1760);
                // With no file opened yet, the dialog starts in Config.DataPath plus a fixed subfolder
                // string. After a successful open, it preselects that file instead.
                if (string.IsNullOrEmpty(this.Filename)) {
                    dialog.InitialDirectory = (this.Config.BaseDataDir + StringTable.ReadString(1875));
                }
                else {
                    dialog.FileName = this.Filename;
                }
                DialogResult result = dialog.ShowDialog();
                // Cancel or closing the dialog leaves everything as it was.
                if (result == DialogResult.OK) {
                    string fileName = dialog.FileName;
                    try {
                        // The file loads into a fresh instance rather than into Record, so a failed
                        // load never leaves Record half filled.
                        ModelFile model = new ModelFile();
                        model.Load(fileName);
                        this.ShowRecord(model);
                        this.statusLabel.Text = fileName;
                        this.Filename = fileName;
                        this.Record = model;
                    }
                    catch (System.Exception ex) {
                        MessageBox.Show(this, ("Config file not found: " + ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        
        /// <summary>
        /// Numbers and dates are formatted with the current UI culture. For example, a rate of 1.5
        /// shows as "1,5" under a culture that uses a decimal comma, followed by a fixed suffix
        /// string. A null model or item throws here, and OpenConfigFile reports it.
        /// </summary>
        protected void ShowRecord(ModelFile model) {
            this.portLabel.Text = model.Period.ToString(CultureInfo.CurrentCulture);
            this.versionLabel.Text = model.Version.ToString(CultureInfo.CurrentCulture);
            this.timeLabel.Text = model.FromDate.ToString(CultureInfo.CurrentCulture);
            this.dateLabel.Text = model.ToDate.ToString(CultureInfo.CurrentCulture);
            this.countLabel.Text = model.BarCount.ToString(CultureInfo.CurrentCulture);
            this.rateLabel.Text = (model.ModelQuality.ToString(CultureInfo.CurrentCulture) + StringTable.ReadString(1906));
            // The item is shown last, so the header labels are already updated if the symbol data
            // throws.
            this.ShowItem(model.Info);
        }
        
        /// <summary>
        /// Copies the item's symbol row into the edit controls, then fills fields for each key in
        /// item.Fields. A null Symbol throws before any control changes.
        /// </summary>
        private void ShowItem(ConfigItem item) {
            AccountSettings row = item.AccountInfo;
            this.TypeComboBox.Text = row.MarginCurrency;
            this.PathTextBox.Text = row.AccountServer;
            this.KeyTextBox.Text = row.MarginStopoutLevel.ToString(CultureInfo.CurrentCulture);
            this.ValueTextBox.Text = row.MarginStopoutMode.ToString(CultureInfo.CurrentCulture);
            this.CountTextBox.Text = row.BaseCommission.ToString(CultureInfo.CurrentCulture);
            this.TitleTextBox.Text = row.CommissionChargeType.ToString(CultureInfo.CurrentCulture);
            this.StartTextBox.Text = row.CommissionType.Value.ToString(CultureInfo.CurrentCulture);
            this.NoteTextBox.Text = row.FreeMarginMode.ToString(CultureInfo.CurrentCulture);
            this.EnabledCheckBox.Checked = row.GtcPendings;
            this.DescriptionTextBox.Text = row.Leverage.ToString(CultureInfo.CurrentCulture);
            this.KeyTextBox.Text = row.MarginStopoutLevel.ToString(CultureInfo.CurrentCulture);
            this.ValueTextBox.Text = row.MarginStopoutMode.ToString(CultureInfo.CurrentCulture);
            // PopulateFields runs once per key. NameTextBox ends up holding the last key the
            // enumeration yields. An empty Fields collection leaves NameTextBox with its earlier
            // text.
            foreach (string key in item.MarketInfos.Keys) {
                this.PopulateFields(item, key);
                this.NameTextBox.Text = key;
            }
        }
    }
}
