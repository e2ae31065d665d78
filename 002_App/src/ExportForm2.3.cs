using System;
using System.IO;
using System.Windows.Forms;
using Beldelix;
using Beldelix.Model;
using Beldelix.Properties;

namespace App
{
    public sealed partial class ExportForm2 : Form
    {
        /// <summary>
        /// Copies the options chosen on screen into the file export configuration.
        /// </summary>
        private void SaveToConfig()
        {
            FileExportConfigSection exportSettings = exportConfig.FileExport;
            exportSettings.FromDate = startDatePicker.Value;
            exportSettings.ToDate = endDatePicker.Value;

            if (timeframeComboBox.SelectedItem != null)
            {
                Timeframe timeframe = (Timeframe)timeframeComboBox.SelectedItem;
                exportSettings.TimeframeId = timeframe.Id;
            }
            else
            {
                exportSettings.TimeframeId = BinaryResource.ReadInt(9196);
            }

            if (symbolComboBox.SelectedItem != null)
            {
                exportSettings.TimeZone = (TimeZoneInfo)symbolComboBox.SelectedItem;
            }

            exportSettings.OutputDirectory = filePathTextBox.Text;

            // The branch is picked by comparing the single-file option with a stored value. In the
            // first branch the name and layout text come from TextStore rather than the text
            // boxes, and formatComboBox must have a selected ExportFormat, or format.Name throws.
            if ((singleFileRadioButton.Checked ? 1 : 0) != BinaryResource.ReadInt(9200))
            {
                exportSettings.IsTemplateFormat = BinaryResource.ReadInt(9204) != 0;
                ExportFormat format = formatComboBox.SelectedItem as ExportFormat;
                exportSettings.FormatName = format.Name;
                exportSettings.IsCustomFormat = BinaryResource.ReadInt(9208) != 0;
                exportSettings.IncludeHeader = BinaryResource.ReadInt(9212) != 0;
                exportSettings.FileNameTemplate = TextStore.Text;
                exportSettings.DataFormat = TextStore.Text;
            }
            else if ((commaRadio.Checked ? 1 : 0) != BinaryResource.ReadInt(9216))
            {
                exportSettings.IsCustomFormat = BinaryResource.ReadInt(9220) != 0;
                exportSettings.IncludeHeader = includeHeaderCheckBox.Checked;
                exportSettings.FileNameTemplate = fileNameTextBox.Text;
                exportSettings.DataFormat = formatTextBox.Text;
                exportSettings.IsTemplateFormat = BinaryResource.ReadInt(9224) != 0;
                exportSettings.FormatName = TextStore.Text;
            }
        }

        /// <summary>
        /// Checks the options on screen and tells the user about the first one that is not valid.
        /// </summary>
        private bool ValidateInputs()
        {
            bool result = BinaryResource.ReadInt(9228) != 0;
            string message = string.Empty;

            // The checks run in a fixed order: format, file name, data format, path syntax, then
            // the folder on disk. Only the first failure is reported, and focus moves to the
            // control that caused it, so the user fixes one problem at a time.
            if (!ValidateFormat(ref message))
            {
                result = BinaryResource.ReadInt(9232) != 0;
                formatComboBox.Focus();
                MessageBox.Show(this, message, Resources.ExportCaption, (MessageBoxButtons)BinaryResource.ReadInt(9236));
            }
            else
            {
                // The file name box must be filled in only while includeHeaderCheckBox is checked.
                // When the box is unchecked, the name check takes its result from a stored flag
                // instead.
                bool fileNameOk = !includeHeaderCheckBox.Checked
                    ? BinaryResource.ReadInt(9244) != 0
                    : ((fileNameTextBox.Text.Trim() == string.Empty ? 1 : 0) == BinaryResource.ReadInt(9240));

                if (!fileNameOk)
                {
                    result = BinaryResource.ReadInt(9248) != 0;
                    fileNameTextBox.Focus();
                    MessageBox.Show(this, Resources.FileNameRequiredMessage, Resources.ExportCaption, (MessageBoxButtons)BinaryResource.ReadInt(9252));
                }
                else if ((formatTextBox.Text.Trim() == string.Empty ? 1 : 0) != BinaryResource.ReadInt(9256))
                {
                    result = BinaryResource.ReadInt(9260) != 0;
                    formatTextBox.Focus();
                    MessageBox.Show(this, Resources.FormatRequiredMessage, Resources.ExportCaption, (MessageBoxButtons)BinaryResource.ReadInt(9264));
                }
                else
                {
                    int pathCheck;
                    // An empty path, or one containing the first marker string, skips the second
                    // marker test and takes its result from a stored value.
                    if (filePathTextBox.Text.Trim() != string.Empty && !filePathTextBox.Text.Contains(StringTable.ReadString(8549)))
                    {
                        pathCheck = (filePathTextBox.Text.Contains(StringTable.ReadString(9728)) ? 1 : 0) == BinaryResource.ReadInt(9268) ? 1 : 0;
                    }
                    else
                    {
                        pathCheck = BinaryResource.ReadInt(9272);
                    }

                    if (pathCheck == 0)
                    {
                        result = BinaryResource.ReadInt(9276) != 0;
                        filePathTextBox.Focus();
                        MessageBox.Show(this, Resources.OutputPathInvalidMessage, Resources.OutputPathCaption, (MessageBoxButtons)BinaryResource.ReadInt(9280));
                    }
                    else if (!IsOutputPathValid(filePathTextBox.Text))
                    {
                        result = BinaryResource.ReadInt(9284) != 0;
                        filePathTextBox.Focus();
                        MessageBox.Show(this, Resources.OutputPathNotWritableMessage, Resources.OutputPathNotWritableCaption, (MessageBoxButtons)BinaryResource.ReadInt(9288));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks that the folder of the rendered output path exists.
        /// </summary>
        private bool IsOutputPathValid(string path)
        {
            bool valid = BinaryResource.ReadInt(9292) != 0;
            try
            {
                // The path is checked after template rendering, so it is the folder of the
                // resulting file name that has to exist, not the raw text in the box. The folder
                // is only tested for existence; nothing is created here.
                string fileName = RenderTemplate(path);
                FileInfo fileInfo = new FileInfo(fileName);
                if (!fileInfo.Directory.Exists)
                {
                    valid = BinaryResource.ReadInt(9296) != 0;
                }
            }
            catch
            {
                valid = BinaryResource.ReadInt(9300) != 0;
            }

            return valid;
        }

        /// <summary>
        /// Handles a change of bar size. The selection is remembered only when an item is selected
        /// and it is not Timeframe.Tick, so picking Tick leaves the previous bar size in
        /// selectedTimeframe. UpdateControls runs in every case.
        /// </summary>
        private void OnTimeframeChanged(object sender, EventArgs e)
        {
            bool skip = timeframeComboBox.SelectedItem == null
                ? BinaryResource.ReadInt(9304) != 0
                : timeframeComboBox.SelectedItem == (object)Timeframe.Tick;

            if (!skip)
            {
                selectedTimeframe = (Timeframe)timeframeComboBox.SelectedItem;
            }

            UpdateControls();
        }

        private void UpdateTimeZoneLabel(object sender, EventArgs e)
        {
            // The label is left unchanged when no time zone is selected. Zones with daylight
            // saving show a label combined with a hint; other zones show a plain label.
            if (symbolComboBox.SelectedItem != null)
            {
                TimeZoneInfo timeZone = (TimeZoneInfo)symbolComboBox.SelectedItem;
                string daylightText = string.Format(StringTable.ReadString(9731), Resources.TimeZoneDstLabel, Resources.TimeZoneDstHint);
                previewLabel.Text = timeZone.SupportsDaylightSavingTime ? daylightText : Resources.TimeZoneNoDstLabel;
            }
        }

        private void ShowTimeZonePicker(object sender, EventArgs e)
        {
            if (symbolComboBox.SelectedItem != null)
            {
                TimeZoneInfo timeZone = (TimeZoneInfo)symbolComboBox.SelectedItem;
                // The viewer is shown modally with this form as owner. It is not disposed here
                // once it closes.
                TimeZoneViewerForm viewer = new TimeZoneViewerForm();
                viewer.TimeZone = timeZone;
                viewer.ShowDialog(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
