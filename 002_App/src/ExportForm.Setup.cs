/*
 * Moves export settings between a ConfigItem and the form's controls, fills the lists at startup,
 * and opens or saves configuration files. OnFormLoad loads a config from the user's application
 * data folder, and SetConfig copies it into the controls before it becomes currentConfig. Saving
 * goes the other way: CollectControls writes the controls back into currentConfig before the file
 * is written. Per-symbol pages are tracked through lastSymbolList, which always names the symbol
 * whose page is on screen, so its edits can be saved before the next page loads.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace App
{
    public sealed partial class ExportForm : Form
    {
        /// <summary>
        /// Numeric settings are formatted with the invariant culture, so the text does not depend
        /// on the user's locale.
        /// </summary>
        private void PopulateControls(ConfigItem config)
        {
            AccountSettings settings = config.Settings;
            compressionBox.Text = config.Compression;
            folderBox.Text = settings.Folder;
            currencyBox.Text = settings.Currency;
            closeTextBox.Text = settings.Close;
            fileNameBox.Text = settings.FileName.ToString(CultureInfo.InvariantCulture);
            delimiterBox.Text = settings.Delimiter.ToString(CultureInfo.InvariantCulture);
            priceTextBox.Text = settings.Price.ToString(CultureInfo.InvariantCulture);
            highTextBox.Text = settings.High.ToString(CultureInfo.InvariantCulture);
            lowTextBox.Text = settings.Low.Value.ToString(CultureInfo.InvariantCulture);
            headerBox.Text = settings.Header.ToString(CultureInfo.InvariantCulture);
            includeHeaderCheck.Checked = settings.IncludeHeader;
            dateFormatBox.Text = settings.DateFormat.ToString(CultureInfo.InvariantCulture);

            // The Contains check keeps names from being listed twice when LoadSymbols has already
            // added them or another file is opened. Names from earlier configs are never removed.
            foreach (string symbol in config.Symbols.Keys)
            {
                if (!recordSelector.Items.Contains(symbol))
                {
                    recordSelector.Items.Add(symbol);
                }
            }

            // Compares the item count against values read from the resource table. LoadPage runs
            // only when the comparison does not flag an empty selector and an item is selected,
            // because it indexes Items with SelectedIndex.
            bool noRecords = (recordSelector.Items.Count > BinaryResource.ReadInt(12936) ? 1 : 0) == BinaryResource.ReadInt(12940);
            if (!noRecords && recordSelector.SelectedIndex >= 0)
            {
                LoadPage(config, recordSelector.Items[recordSelector.SelectedIndex].ToString());
            }
        }

        /// <summary>
        /// Reverses PopulateControls. Compression goes onto the config itself, the rest onto its
        /// AccountSettings. SaveSelectedPage runs last, so the page now on screen is stored as
        /// well.
        /// </summary>
        private void CollectControls(ConfigItem config)
        {
            AccountSettings settings = config.Settings;
            config.Compression = compressionBox.Text;
            settings.Folder = folderBox.Text;
            settings.Currency = currencyBox.Text;
            settings.Close = closeTextBox.Text;
            settings.FileName = ParseInt(fileNameBox.Text);
            settings.Delimiter = ParseInt(delimiterBox.Text);
            settings.Price = ParseDouble(priceTextBox.Text);
            settings.High = ParseInt(highTextBox.Text);
            // Low is held as a CommissionTypeCode, so the parsed integer is wrapped here, and
            // PopulateControls reads it back through Value.
            settings.Low = new CommissionTypeCode(ParseInt(lowTextBox.Text));
            settings.Header = ParseInt(headerBox.Text);
            settings.IncludeHeader = includeHeaderCheck.Checked;
            settings.DateFormat = ParseInt(dateFormatBox.Text);
            SaveSelectedPage(config);
        }

        private void OnSymbolSelectionChanged(object sender, EventArgs e)
        {
            // Must run before LoadPage, because LoadPage overwrites the controls and the outgoing
            // symbol's edits would be lost.
            SyncSelectedSymbols();
            LoadPage(currentConfig, recordSelector.Text);
        }

        private void SyncSelectedSymbols()
        {
            // Saves and validates under the previous symbol name, not the one just selected.
            SavePage(currentConfig, lastSymbolList);
            ValidatePage(currentConfig, lastSymbolList);
            // If this stays stale, the next change stores the visible page under the wrong symbol.
            lastSymbolList = recordSelector.Text;
        }

        private void LoadTimeZones()
        {
            ReadOnlyCollection<TimeZoneInfo> systemZones = TimeZoneInfo.GetSystemTimeZones();
            // Fallback selection, used when no catalog zone replaces it in the loop below.
            int selectedIndex = BinaryResource.ReadInt(12944);

            foreach (TimeZoneInfo zone in TimeZoneCatalog.GetZones())
            {
                // Items.Add returns the new item's position. Catalog zones are added first, so a
                // chosen index stays valid after system zones are appended.
                int index = intervalCombo.Items.Add(zone);
                bool skip = (zone == TimeZoneCatalog.CustomUtcZone ? 1 : 0) == BinaryResource.ReadInt(12948);
                // The index is overwritten on each qualifying zone, so the last match wins.
                if (!skip)
                {
                    selectedIndex = index;
                }
            }

            foreach (TimeZoneInfo zone in systemZones)
            {
                intervalCombo.Items.Add(zone);
            }

            intervalCombo.SelectedIndex = selectedIndex;
        }

        private void LoadSymbols()
        {
            foreach (Beldelix.Model.Symbol symbol in ViewHolder.GetSymbols())
            {
                recordSelector.Items.Add(symbol.Name);
            }
        }

        private void LoadSessions()
        {
            foreach (TerminalVersion version in TerminalVersions.Versions)
            {
                modeCombo.Items.Add(version);
            }

            // Set after the list is filled, because an index beyond the item count would throw.
            modeCombo.SelectedIndex = BinaryResource.ReadInt(12952);
        }

        private void InitializeForm()
        {
            LoadTimeZones();
            LoadSymbols();
            LoadSessions();
            // Called with a null sender only after the combos are filled, so the handler sees
            // populated lists.
            OnModeChanged(null, EventArgs.Empty);

            helpLink.Links.Clear();
            // The link area runs from the resource offset to the end of the label text.
            helpLink.Links.Add(BinaryResource.ReadInt(12956), helpLink.Text.Length, StringTable.ReadString(16760));

            statusLabel.Text = string.Empty;

            // Both dates are offsets in days from the current local time.
            DateTime start = DateTime.Now.AddDays(BinaryResource.ReadDouble(12960));
            DateTime end = DateTime.Now.AddDays(BinaryResource.ReadDouble(12968));
            startDatePicker.Value = start;
            endDatePicker.Value = end;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                configFilePath = Path.Combine(Application.UserAppDataPath, StringTable.ReadString(16958));
                // SetConfig is reached only if Load succeeds. On failure the error is shown and
                // the form keeps whatever currentConfig already held.
                currentConfig.Load(configFilePath);
                SetConfig(currentConfig);
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    string.Format(StringTable.ReadString(8635), Environment.NewLine, ex.Message),
                    StringTable.ReadString(5381),
                    (MessageBoxButtons)BinaryResource.ReadInt(12976),
                    (MessageBoxIcon)BinaryResource.ReadInt(12980));
            }

            // Runs even after a failed load, so lastSymbolList is set from the selector either
            // way.
            SyncSelectedSymbols();
        }

        private void OnSaveClicked(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = "";
            dialog.Title = StringTable.ReadString(17003);
            dialog.Filter = StringTable.ReadString(17024);

            DialogResult result = dialog.ShowDialog();
            if (((int)result == BinaryResource.ReadInt(12984) ? 1 : 0) != BinaryResource.ReadInt(12988))
            {
                string fileName = dialog.FileName;
                try
                {
                    // Controls are collected into currentConfig first, so the file reflects what
                    // is on screen. An exception from either step is caught and shown.
                    CollectControls(currentConfig);
                    currentConfig.Save(fileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(
                        string.Format(StringTable.ReadString(8635), Environment.NewLine, ex.Message),
                        Application.ProductName,
                        (MessageBoxButtons)BinaryResource.ReadInt(12992),
                        (MessageBoxIcon)BinaryResource.ReadInt(12996));
                }
            }
        }

        private void SetConfig(ConfigItem config)
        {
            // Controls are filled before the field changes. If PopulateControls throws,
            // currentConfig keeps the earlier config.
            PopulateControls(config);
            currentConfig = config;
        }

        private void OnOpenClicked(object sender, EventArgs e)
        {
            // A fresh ConfigItem is used, so a failed Load leaves currentConfig and the controls
            // untouched.
            ConfigItem config = new ConfigItem();
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.FileName = "";
            dialog.Title = StringTable.ReadString(17003);
            dialog.Filter = StringTable.ReadString(17024);

            DialogResult result = dialog.ShowDialog();
            if (((int)result == BinaryResource.ReadInt(13000) ? 1 : 0) != BinaryResource.ReadInt(13004))
            {
                string fileName = dialog.FileName;
                try
                {
                    config.Load(fileName);
                    SetConfig(config);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(
                        string.Format(StringTable.ReadString(9731), Environment.NewLine, ex.Message),
                        Application.ProductName,
                        (MessageBoxButtons)BinaryResource.ReadInt(13008),
                        (MessageBoxIcon)BinaryResource.ReadInt(13012));
                }
            }
        }
    }
}
