using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Beldelix;
using Beldelix.Model;

namespace App
{
    public sealed partial class ExportFileDataForm : Form
    {
        /// <summary>
        /// Copies the options chosen on screen into the file export configuration.
        /// </summary>
        private void SaveToConfig()
        {
            FileExportConfigSection exportSettings = exportConfig.FileExportConfig;
            exportSettings.FromDate = startDatePicker.Value;
            exportSettings.ToDate = endDatePicker.Value;

            if (timeframeComboBox.SelectedItem != null)
            {
                Timeframe timeframe = (Timeframe)timeframeComboBox.SelectedItem;
                exportSettings.TimeframeId = (int)timeframe.Period;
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
            // first branch the name and layout text come from EmptyText rather than the text
            // boxes, and formatComboBox must have a selected ExportFormat, or format.Name throws.
            if ((singleFileRadioButton.Checked ? 1 : 0) != BinaryResource.ReadInt(9200))
            {
                exportSettings.IsTemplateFormat = BinaryResource.ReadInt(9204) != 0;
                ExportFormat format = formatComboBox.SelectedItem as ExportFormat;
                exportSettings.FormatName = format.Name;
                exportSettings.IsCustomFormat = BinaryResource.ReadInt(9208) != 0;
                exportSettings.IncludeHeader = BinaryResource.ReadInt(9212) != 0;
                exportSettings.FileNameTemplate = EmptyText.Text;
                exportSettings.DataFormat = EmptyText.Text;
            }
            else if ((commaRadio.Checked ? 1 : 0) != BinaryResource.ReadInt(9216))
            {
                exportSettings.IsCustomFormat = BinaryResource.ReadInt(9220) != 0;
                exportSettings.IncludeHeader = includeHeaderCheckBox.Checked;
                exportSettings.FileNameTemplate = fileNameTextBox.Text;
                exportSettings.DataFormat = formatTextBox.Text;
                exportSettings.IsTemplateFormat = BinaryResource.ReadInt(9224) != 0;
                exportSettings.FormatName = EmptyText.Text;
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
                MessageBox.Show(this, message, LocalizedStrings.IncorrectFieldInfo, (MessageBoxButtons)BinaryResource.ReadInt(9236));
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
                    MessageBox.Show(this, LocalizedStrings.ValidHeaderFormatRequired, LocalizedStrings.IncorrectFieldInfo, (MessageBoxButtons)BinaryResource.ReadInt(9252));
                }
                else if ((formatTextBox.Text.Trim() == string.Empty ? 1 : 0) != BinaryResource.ReadInt(9256))
                {
                    result = BinaryResource.ReadInt(9260) != 0;
                    formatTextBox.Focus();
                    MessageBox.Show(this, LocalizedStrings.ValidOutputFormatRequired, LocalizedStrings.IncorrectFieldInfo, (MessageBoxButtons)BinaryResource.ReadInt(9264));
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
                        MessageBox.Show(this, LocalizedStrings.ValidOutputFilenameRequired, LocalizedStrings.InvalidFilename, (MessageBoxButtons)BinaryResource.ReadInt(9280));
                    }
                    else if (!IsOutputPathValid(filePathTextBox.Text))
                    {
                        result = BinaryResource.ReadInt(9284) != 0;
                        filePathTextBox.Focus();
                        MessageBox.Show(this, LocalizedStrings.ValidOutputFolderRequired, LocalizedStrings.FolderDoesNotExist, (MessageBoxButtons)BinaryResource.ReadInt(9288));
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
        /// selectedTimeframe. The preview is refreshed in every case.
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

            RefreshPreview();
        }

        private void UpdateTimeZoneLabel(object sender, EventArgs e)
        {
            // The label is left unchanged when no time zone is selected. Zones with daylight
            // saving show a label combined with a hint; other zones show a plain label.
            if (symbolComboBox.SelectedItem != null)
            {
                TimeZoneInfo timeZone = (TimeZoneInfo)symbolComboBox.SelectedItem;
                string daylightText = string.Format(StringTable.ReadString(9731), LocalizedStrings.Yes, LocalizedStrings.AutoTimeAdjustment);
                previewLabel.Text = timeZone.SupportsDaylightSavingTime ? daylightText : LocalizedStrings.No;
            }
        }

        private void ShowTimeZonePicker(object sender, EventArgs e)
        {
            if (symbolComboBox.SelectedItem != null)
            {
                TimeZoneInfo timeZone = (TimeZoneInfo)symbolComboBox.SelectedItem;
                // The viewer is shown modally with this form as owner, and disposed once it
                // closes.
                using (TimeZoneViewerForm viewer = new TimeZoneViewerForm())
                {
                    viewer.SelectedTimeZone = timeZone;
                    viewer.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// The OK button: the dialog closes, and the choices are kept, only once every option is
        /// valid.
        /// </summary>
        private void OnRangeResetClick(object sender, EventArgs e)
        {
            if (ValidateInputs())
            {
                SaveToConfig();
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// With the predefined layouts in use, one of them must be chosen.
        /// </summary>
        private bool ValidateFormat(ref string message)
        {
            if (!singleFileRadioButton.Checked || formatComboBox.SelectedItem is ExportFormat)
                return true;
            message = LocalizedStrings.InvalidFormat;
            return false;
        }

        /// <summary>
        /// Shows the header, when it is on, and the rows of both samples; a template that does
        /// not render leaves its lines out.
        /// </summary>
        private void RefreshPreview()
        {
            List<string> lines = new List<string>();
            if (includeHeaderCheckBox.Checked)
                TryRenderTicks(fileNameTextBox.Text, lines);
            TryRenderBoth(formatTextBox.Text, lines);
            previewBox.Lines = lines.ToArray();
        }

        /// <summary>
        /// Puts the range, timeframe, time zone and file name saved by the last export back on
        /// screen; a range is restored only once one has been saved.
        /// </summary>
        private void ResetFieldOptions()
        {
            FileExportConfigSection saved = exportConfig.FileExportConfig;
            if (saved.FromDate != DateTime.MinValue)
            {
                startDatePicker.Value = saved.FromDate;
                endDatePicker.Value = saved.ToDate;
            }
            Timeframe timeframe = Timeframes.GetList().Find(t => t.Period == saved.TimeframeId);
            if (timeframe != null)
                timeframeComboBox.SelectedItem = timeframe;
            if (saved.TimeZone != null)
                symbolComboBox.SelectedItem = saved.TimeZone;
            if (saved.OutputDirectory != string.Empty)
                filePathTextBox.Text = saved.OutputDirectory;
        }

        /// <summary>
        /// Puts the layout saved by the last export back on screen: the chosen predefined layout,
        /// or the custom templates.
        /// </summary>
        private void ResetFormatOptions()
        {
            FileExportConfigSection saved = exportConfig.FileExportConfig;
            foreach (ExportFormat format in formatComboBox.Items)
            {
                if (format.Name == saved.FormatName)
                    formatComboBox.SelectedItem = format;
            }
            if (saved.IsCustomFormat)
            {
                commaRadio.Checked = true;
                includeHeaderCheckBox.Checked = saved.IncludeHeader;
                fileNameTextBox.Text = saved.FileNameTemplate;
                formatTextBox.Text = saved.DataFormat;
            }
            else if (saved.IsTemplateFormat)
            {
                singleFileRadioButton.Checked = true;
            }
        }

        private void OnFormatChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        private void OnSingleFileRadioCheckedChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
            RestoreOptions();
        }

        private void OnCommaRadioCheckedChanged(object sender, EventArgs e)
        {
            RestoreOptions();
        }

        private void OnIncludeHeaderCheckedChanged(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        private void OnOptionTextChanged(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        /// <summary>
        /// Shows the file name the template gives for the sample values, or nothing while it does
        /// not render.
        /// </summary>
        private void OnFilePathTextChanged(object sender, EventArgs e)
        {
            List<string> names = new List<string>();
            TryRenderTicks(filePathTextBox.Text, names);
            folderLabel.Text = names.Count > 0 ? names[0] : string.Empty;
        }

        // Each field button sends the next chosen field to the box it belongs to.
        private void OnDelimiterSelectionChanged(object sender, EventArgs e)
        {
            activeSeparator = formatTextBox;
        }

        private void OnHeaderSelectionChanged(object sender, EventArgs e)
        {
            activeSeparator = fileNameTextBox;
        }

        private void OnTimestampSelectionChanged(object sender, EventArgs e)
        {
            activeSeparator = filePathTextBox;
        }

        /// <summary>
        /// Writes the chosen field, as its menu entry spells it, at the caret of the box whose
        /// field button opened the menu.
        /// </summary>
        private void InsertField(object sender)
        {
            activeSeparator.SelectedText = ((ToolStripItem)sender).Text;
            activeSeparator.Focus();
        }

        private void OnImportItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnHelpItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnAboutItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnUpdateItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnLogItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnResetItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnClearAllItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnOpenItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnSaveItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnOpenRecentItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnSaveAsItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnPrintItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnPasteItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnDeleteItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnRenameItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnMoveUpItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnCloseItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnRefreshItemClick(object sender, EventArgs e) => InsertField(sender);
        private void OnExitItemClick(object sender, EventArgs e) => InsertField(sender);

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
