using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using Beldelix.Model;
using System.Globalization;

namespace App
{
    public sealed partial class ExportFileDataForm : Form
    {
        private AppConfig exportConfig;
        private System.Windows.Forms.TabControl mainTabs;
        private System.Windows.Forms.TabPage rangeTab;
        private System.Windows.Forms.GroupBox rangeGroup;
        private System.Windows.Forms.Button presetDayButton;
        private System.Windows.Forms.Button presetWeekButton;
        private System.Windows.Forms.Button presetMonthButton;
        private System.Windows.Forms.Button presetQuarterButton;
        private System.Windows.Forms.Button presetYearButton;
        private System.Windows.Forms.Button presetAllButton;
        private System.Windows.Forms.Label startLabel;
        private System.Windows.Forms.Label endLabel;
        private System.Windows.Forms.DateTimePicker endDatePicker;
        private System.Windows.Forms.DateTimePicker startDatePicker;
        private System.Windows.Forms.Button clearRangeButton;
        private System.Windows.Forms.Button rangeResetButton;
        private System.Windows.Forms.GroupBox outputGroup;
        private System.Windows.Forms.TextBox filePathTextBox;
        private System.Windows.Forms.Label folderLabel;
        private System.Windows.Forms.Label formatLabel;
        private System.Windows.Forms.Label destinationLabel;
        private System.Windows.Forms.ContextMenuStrip fieldMenu;
        private System.Windows.Forms.ToolStripMenuItem selectAllItem;
        private System.Windows.Forms.ToolStripMenuItem clearAllItem;
        private System.Windows.Forms.ToolStripMenuItem openItem;
        private System.Windows.Forms.ToolStripMenuItem saveItem;
        private System.Windows.Forms.ToolStripMenuItem copyItem;
        private System.Windows.Forms.ToolStripMenuItem pasteItem;
        private System.Windows.Forms.ToolStripMenuItem deleteItem;
        private System.Windows.Forms.ToolStripMenuItem renameItem;
        private System.Windows.Forms.ToolStripMenuItem moveUpItem;
        private System.Windows.Forms.ToolStripMenuItem moveDownItem;
        private System.Windows.Forms.ToolStripMenuItem exitItem;
        private System.Windows.Forms.GroupBox fieldsGroup;
        private System.Windows.Forms.ToolStripMenuItem openRecentItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsItem;
        private System.Windows.Forms.ToolStripMenuItem printItem;
        private System.Windows.Forms.ToolStripMenuItem previewItem;
        private System.Windows.Forms.ToolStripMenuItem closeItem;
        private System.Windows.Forms.ToolStripMenuItem refreshItem;
        private System.Windows.Forms.ComboBox formatComboBox;
        private System.Windows.Forms.GroupBox optionsGroup;
        private System.Windows.Forms.CheckBox includeHeaderCheckBox;
        private System.Windows.Forms.Label prefixLabel;
        private System.Windows.Forms.TextBox fileNameTextBox;
        private ChoiceSelector headerOption;
        private System.Windows.Forms.TextBox formatTextBox;
        private System.Windows.Forms.RadioButton commaRadio;
        private System.Windows.Forms.RadioButton singleFileRadioButton;
        private ChoiceSelector delimiterOption;
        private System.Windows.Forms.GroupBox formatGroup;
        private System.Windows.Forms.ComboBox timeframeComboBox;
        private System.Windows.Forms.Label timeframeLabel;
        private System.Windows.Forms.Button browseSourceButton;
        private System.Windows.Forms.Button browseTargetButton;
        private System.Windows.Forms.ComboBox symbolComboBox;
        private System.Windows.Forms.Label zoneLabel;
        private System.Windows.Forms.ToolStripMenuItem exportItem;
        private System.Windows.Forms.ToolStripMenuItem importItem;
        private System.Windows.Forms.ToolStripMenuItem helpItem;
        private System.Windows.Forms.ToolStripMenuItem aboutItem;
        private System.Windows.Forms.ToolStripMenuItem updateItem;
        private System.Windows.Forms.ToolStripMenuItem logItem;
        private System.Windows.Forms.ToolStripMenuItem resetItem;
        private ChoiceSelector timestampOption;
        private System.Windows.Forms.GroupBox previewGroup;
        private System.Windows.Forms.RichTextBox previewBox;
        private System.Windows.Forms.Label previewLabel;
        private System.Windows.Forms.Label sampleLabel;
        private System.Windows.Forms.Button exportButton;
        private System.Globalization.CultureInfo formatCulture;

        private string lastFolder = String.Empty;
        private ConfigItem settings = new ConfigItem();
        private System.Windows.Forms.TextBox activeSeparator;
        private Timeframe selectedTimeframe = Timeframe.FifteenMinute;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components")]
        private System.ComponentModel.IContainer components;

        public ExportFileDataForm(AppConfig e)
        {

            InitializeComponent();
            FormatCultureSetter.Invoke(this, InvariantCultureGetter.Invoke());
            exportConfig = e;
        }

        internal System.Globalization.CultureInfo FormatCulture
        {
            get { return formatCulture; }
            set { formatCulture = value; }
        }

        private void SetRangeLastDay(object e, EventArgs m)
        {

            DateTime now = DateTime.Now;
            DateTime start =
                now.AddMonths(BinaryResource.ReadInt(8512));
            now = DateTime.Now;
            DateTime end = now.AddDays(BinaryResource.ReadDouble(8516));
            startDatePicker.Value = start;
            endDatePicker.Value = end;
        }

        private void SetRangeLastWeek(object e, EventArgs m)
        {
            DateTime now = DateTime.Now;
            DateTime start =
                now.AddMonths(BinaryResource.ReadInt(8524));
            now = DateTime.Now;
            DateTime end = now.AddDays(BinaryResource.ReadDouble(8528));
            startDatePicker.Value = start;
            endDatePicker.Value = end;
        }

        private void SetRangeLastMonth(object e, EventArgs m)
        {
            DateTime now = DateTime.Now;
            DateTime start =
                now.AddMonths(BinaryResource.ReadInt(8536));
            now = DateTime.Now;
            DateTime end = now.AddDays(BinaryResource.ReadDouble(8540));
            startDatePicker.Value = start;
            endDatePicker.Value = end;
        }

        private void SetRangeLastQuarter(object e, EventArgs m)
        {
            DateTime now = DateTime.Now;
            DateTime start =
                now.AddYears(BinaryResource.ReadInt(8548));
            now = DateTime.Now;
            DateTime end = now.AddDays(BinaryResource.ReadDouble(8552));
            startDatePicker.Value = start;
            endDatePicker.Value = end;
        }

        private void SetRangeLastYear(object e, EventArgs m)
        {

            DateTime now = DateTime.Now;
            DateTime start =
                now.AddYears(BinaryResource.ReadInt(8560));
            now = DateTime.Now;
            DateTime end = now.AddDays(BinaryResource.ReadDouble(8564));
            startDatePicker.Value = start;
            endDatePicker.Value = end;

        }

        private void SetRangeAllTime(object e, EventArgs m)
        {
            DateTime now = DateTime.Now;
            DateTime start =
                now.AddYears(BinaryResource.ReadInt(8572));
            now = DateTime.Now;
            DateTime end = now.AddDays(BinaryResource.ReadDouble(8576));
            startDatePicker.Value = start;
            endDatePicker.Value = end;
        }

        private int ParseInt(string e)
        {
            return ParseInt(e, BinaryResource.ReadInt(8584));
        }

        private int ParseInt(string e, int m)
        {
            int result = m;
            try
            {
                result = Convert.ToInt32(e);
            }
            catch (Exception)
            {
            }
            return result;
        }

        private double ParseDouble(string e)
        {
            return ParseDouble(e, BinaryResource.ReadInt(8588));
        }

        private double ParseDouble(string e, int m)
        {
            double result = m;
            try
            {
                result = Convert.ToDouble(e);
            }
            catch (Exception)
            {
            }
            return result;
        }

        private void LoadTimeZones()
        {
            ReadOnlyCollection<TimeZoneInfo> systemZones =
                TimeZoneInfo.GetSystemTimeZones();
            int selectedIndex = BinaryResource.ReadInt(8596);

            foreach (TimeZoneInfo zone in TimeZoneCatalog.GetZones())
            {
                int index =
                    symbolComboBox.Items.Add(zone);

                if ((ReferenceEquals(zone, TimeZoneCatalog.CustomUtcZone) ? 1 : 0) !=
                    BinaryResource.ReadInt(8600))
                {
                    selectedIndex = index;
                }
            }

            foreach (TimeZoneInfo zone in
                systemZones)
            {
                symbolComboBox.Items.Add(zone);
            }

            symbolComboBox.SelectedIndex = selectedIndex;

        }

        private void PopulateTimeframes()
        {
            timeframeComboBox.Items.AddRange(TimeframeArrayGetter.Invoke());
            timeframeComboBox.SelectedItem = Timeframe.FifteenMinute;
        }

        private void PopulateSymbols()
        {
            formatComboBox.Items.AddRange(FormatRegistry.GetFormats());
            formatComboBox.SelectedItem = ExportFormat.OpenColumn;
        }

        private void LoadDefaults()
        {
            LoadTimeZones();
            PopulateTimeframes();
            PopulateSymbols();


            DateTime now = DateTime.Now;
            DateTime start = now.AddDays(BinaryResource.ReadDouble(8604));
            now = DateTime.Now;
            DateTime end = now.AddDays(BinaryResource.ReadDouble(8612));

            startDatePicker.Value = start;
            endDatePicker.Value = end;

            filePathTextBox.Text = StringTable.ReadString(9047);
            RefreshPreview();
        }

        private void RestoreOptions()
        {
            formatComboBox.Enabled = singleFileRadioButton.Checked;
            includeHeaderCheckBox.Enabled = commaRadio.Checked;
            formatTextBox.Enabled = commaRadio.Checked;
            headerOption.Enabled = commaRadio.Checked;
            RefreshPreview();
        }

        private void OnResetClick(object e, EventArgs m)
        {
            LoadDefaults();

            try
            {
                selectedTimeframe = Timeframe.FifteenMinute;
                ResetFieldOptions();
                ResetFormatOptions();
                RestoreOptions();
                activeSeparator = formatTextBox;
            }
            catch (Exception)
            {
            }
        }

        private void OnBrowseSourceClick(object e, EventArgs m)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.ShowNewFolderButton = BinaryResource.ReadInt(8628) != 0;
            DialogResult result = dialog.ShowDialog();

            if (result != DialogResult.Cancel)
            {
                string selectedPath = dialog.SelectedPath;
                filePathTextBox.Text = selectedPath;
            }
        }

        private void OnBrowseTargetClick(object e, EventArgs m)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.ShowNewFolderButton = BinaryResource.ReadInt(8640) != 0;

            DialogResult result = dialog.ShowDialog();

            if (result !=
                DialogResult.Cancel)
            {
                string selectedPath =
                    dialog.SelectedPath;
            }
        }

        public void CopySettingsTo(ExportOptions e)
        {
            e.AdjustTimeZone = TimeZoneCast.ToTimeZone(
                symbolComboBox.SelectedItem);
            e.Timeframe = TimeframeDirectCast.ToTimeframe(
                timeframeComboBox.SelectedItem);
            e.OutputFilename = filePathTextBox.Text;
            e.Format.IncludeHeader = includeHeaderCheckBox.Checked;
            e.Format.HeaderFormat = fileNameTextBox.Text;
            e.Format.DataFormat = formatTextBox.Text;
            e.FromDate = startDatePicker.Value;
            e.ToDate = endDatePicker.Value;
        }
    }
}
