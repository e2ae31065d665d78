namespace App {
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Beldelix.DataExport.Mt4;

    public sealed partial class ExportForm : Form {
        private static string defaultPathText;
        private static string defaultPatternText;
        private static string defaultSeparatorText;
        private static string defaultHeaderText;
        private TabControl mainTabs;
        private TabPage exportTab;
        private TabPage settingsTab;
        private GroupBox rangeGroup;
        private Button selectAllButton;
        private Button browseButton;
        private Button exportButton;
        private Button resetButton;
        private Button previewButton;
        private Button closeButton;
        private Label symbolLabel;
        private Label timeframeLabel;
        private DateTimePicker endDatePicker;
        private DateTimePicker startDatePicker;
        private GroupBox timeGroup;
        private GroupBox symbolGroup;
        private ComboBox recordSelector;
        private GroupBox formatGroup;
        private TextBox pageTitleBox;
        private Label prefixLabel;
        private GroupBox outputGroup;
        private Label folderLabel;
        private TextBox folderBox;
        private Label fileNameLabel;
        private Button chooseFileButton;
        private TextBox fileNameBox;
        private Label delimiterLabel;
        private TextBox delimiterBox;
        private Label headerLabel;
        private TextBox headerBox;
        private Label decimalLabel;
        private TextBox closeTextBox;
        private Label thousandsLabel;
        private TextBox priceTextBox;
        private Label dateFormatLabel;
        private TextBox dateFormatBox;
        private Label timeFormatLabel;
        private TextBox highTextBox;
        private Label volumeLabel;
        private TextBox lowTextBox;
        private Label priceLabel;
        private CheckBox includeHeaderCheck;
        private TextBox pageSlugBox;
        private Label priceFormatLabel;
        private TextBox pageTagsBox;
        private Label tickFormatLabel;
        private TextBox pageWidthBox;
        private Label spreadLabel;
        private TextBox pageHeightBox;
        private Label timeZoneLabel;
        private TextBox offsetBox;
        private Label offsetLabel;
        private TextBox pageSecondBox;
        private Label sessionLabel;
        private Label lastUpdatedLabel;
        private TextBox lastUpdatedBox;
        private Label exchangeLabel;
        private TextBox exchangeBox;
        private Label sourceLabel;
        private TextBox pageFifthBox;
        private Label brokerLabel;
        private TextBox brokerBox;
        private Label accountLabel;
        private TextBox accountBox;
        private Label notesLabel;
        private TextBox notesBox2;
        private Label versionLabel;
        private TextBox pageNinthBox;
        private Label statusLabel2;
        private TextBox pageTenthBox;
        private Label pathLabel;
        private TextBox pageEleventhBox;
        private Label maxRowsLabel;
        private TextBox maxRowsBox;
        private Label minRowsLabel;
        private TextBox minRowsBox;
        private Label skipLabel;
        private TextBox pageFourteenthBox;
        private Label retryLabel;
        private TextBox pageFifteenthBox;
        private Label timeoutLabel;
        private GroupBox optionsGroup;
        private CheckBox includeTimeCheck;
        private CheckBox includeVolumeCheck;
        private CheckBox includeSpreadCheck;
        private CheckBox includeBidCheck;
        private CheckBox includeAskCheck;
        private CheckBox includeFlagsCheck;
        private CheckBox includeSymbolCheck;
        private CheckBox includeSessionCheck;
        private GroupBox logGroup;
        private Button clearLogButton;
        private TextBox logBox;
        private Label logLabel;
        private GroupBox intervalGroup;
        private ComboBox intervalCombo;
        private Label intervalLabel;
        private CheckBox autoRefreshCheck;
        private TextBox intervalBox;
        private Label refreshLabel;
        private ComboBox compressionCombo;
        private Button startButton;
        private Button stopButton;
        private TextBox compressionBox;
        private Label compressionLabel;
        private Label serverLabel;
        private CheckBox isActiveCheck;
        private Button connectButton;
        private TextBox loginTextBox;
        private Label portLabel;
        private TabPage logTab;
        private GroupBox historyGroup;
        private RichTextBox historyBox;
        private RichTextBox errorBox;
        private Button retryButton;
        private Label historyLabel;
        private Label errorLabel;
        private Label statusLabel;
        private Button openFolderButton;
        private Button openLogButton;
        private Label linkHintLabel;
        private LinkLabel helpLink;
        private TextBox helpBox;
        private Label helpLabel;
        private Label statsLabel;
        private Label footerLabel;
        private CheckBox verboseCheck;
        private CheckBox quietCheck;
        private TextBox notesBox;
        private Label tagLabel;
        private CheckBox overwriteCheck;
        private CheckBox appendCheck;
        private CheckBox compressCheck;
        private ComboBox currencyBox;
        private Label encodingLabel;
        private Button testButton;
        private ComboBox modeCombo;
        private Label modeLabel;
        private CheckBox debugCheck;
        private TextBox commentBox;
        private Label commentLabel;
        private Button saveButton;
        private Button loadButton;
        private string lastSymbolList = string.Empty;
        private ConfigItem currentConfig = new ConfigItem();
        private Beldelix.DataExport.Mt4.Mt4Terminal terminal = new Beldelix.DataExport.Mt4.Mt4Terminal();
        private string configFilePath = "";
        private IContainer components = null;

        public ExportForm() {
            InitializeComponent();
            InitializeForm();
        }

        public ExportForm(Beldelix.Model.Symbol s) : this() {
            Symbol = s;
        }

        public Beldelix.Model.Symbol Symbol {
            set {
                int symbolIx = BinaryResource.ReadInt(12744);
                foreach (object item in recordSelector.Items) {
                    if ((string.Equals(item.ToString().ToUpper(), value.Name.ToUpper()) ? 1 : 0) != BinaryResource.ReadInt(12748)) {
                        recordSelector.SelectedIndex = symbolIx;
                        break;
                    }
                    symbolIx += BinaryResource.ReadInt(12752);
                }
            }
        }

        private void OnQuickRangeOneClick(object sender, EventArgs args) {
            var start = DateTime.UtcNow.AddYears(BinaryResource.ReadInt(12756));
            var end = DateTime.UtcNow.AddDays(BinaryResource.ReadDouble(12760));

            startDatePicker.Value = start;
            endDatePicker.Value = end;
        }

        private void OnQuickRangeTwoClick(object sender, EventArgs args) {
            var start = DateTime.UtcNow.AddYears(BinaryResource.ReadInt(12768));
            var end = DateTime.UtcNow.AddDays(BinaryResource.ReadDouble(12772));

            startDatePicker.Value = start;
            endDatePicker.Value = end;
        }

        private void OnQuickRangeThreeClick(object sender, EventArgs args) {
            var start = DateTime.UtcNow.AddYears(BinaryResource.ReadInt(12780));
            var end = DateTime.UtcNow.AddDays(BinaryResource.ReadDouble(12784));

            startDatePicker.Value = start;
            endDatePicker.Value = end;
        }

        private void OnQuickRangeFourClick(object sender, EventArgs args) {
            var start = DateTime.UtcNow.AddMonths(BinaryResource.ReadInt(12792));
            var end = DateTime.UtcNow.AddDays(BinaryResource.ReadDouble(12796));

            startDatePicker.Value = start;
            endDatePicker.Value = end;
        }

        private void OnQuickRangeFiveClick(object sender, EventArgs args) {
            var start = DateTime.UtcNow.AddMonths(BinaryResource.ReadInt(12804));
            var end = DateTime.UtcNow.AddDays(BinaryResource.ReadDouble(12808));

            startDatePicker.Value = start;
            endDatePicker.Value = end;
        }

        private void OnQuickRangeSixClick(object sender, EventArgs args) {
            var start = DateTime.UtcNow.AddMonths(BinaryResource.ReadInt(12816));
            var end = DateTime.UtcNow.AddDays(BinaryResource.ReadDouble(12820));

            startDatePicker.Value = start;
            endDatePicker.Value = end;
        }

        private int ParseInt(string value) {
            return ParseInt(value, BinaryResource.ReadInt(12828));
        }

        private int ParseInt(string value, int defaultValue) {
            int result = defaultValue;
            try {
                result = int.Parse(value, (System.Globalization.NumberStyles)BinaryResource.ReadInt(12832), System.Globalization.CultureInfo.InvariantCulture);
            } catch (Exception) {
                // the field is invalid
            }

            return result;
        }

        private double ParseDouble(string value) {
            return ParseDouble(value, BinaryResource.ReadInt(12836));
        }

        private double ParseDouble(string value, int defaultValue) {
            double result = defaultValue;
            try {
                result = System.Double.Parse(value, (System.Globalization.NumberStyles)BinaryResource.ReadInt(12840), System.Globalization.CultureInfo.InvariantCulture);
            } catch (Exception) {
                // the field is invalid
            }

            return result;
        }
    }
}
