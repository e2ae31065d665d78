using System.Globalization;
using System.Windows.Forms;
using App.Properties;

namespace App
{
    public sealed partial class MainForm : Form
    {
        /// <summary>
        ///   Shows the stored values of the named symbol in the edit fields.
        /// </summary>
        private void PopulateFields(ConfigItem config, string name)
        {
            SymbolInfo symbol = config.Symbols[name];
            // When the name is not found the fields keep whatever they showed before. Nothing is
            // cleared.
            if (symbol != null)
            {
                NameTextBox.Text = symbol.Name;
                LevelComboBox.Text = symbol.Level;
                // Numbers are written with the invariant culture, so the text reads the same on
                // every machine locale.
                IndexTextBox.Text = symbol.Index.ToString(CultureInfo.InvariantCulture);
                MinSizeTextBox.Text = symbol.MinSize.ToString(CultureInfo.InvariantCulture);
                AverageTextBox.Text = symbol.Average.ToString(CultureInfo.InvariantCulture);
                // Format, Label and Stamp go through a shared format string from the string table
                // rather than a plain ToString. The three fields therefore share one layout.
                FormatTextBox.Text = string.Format(CultureInfo.InvariantCulture, StringTable.ReadString(1909), symbol.Format);
                ViewsTextBox.Text = symbol.Views.ToString(CultureInfo.InvariantCulture);
                MaxSizeTextBox.Text = symbol.MaxSize.ToString(CultureInfo.InvariantCulture);
                HeightTextBox.Text = symbol.Height.ToString(CultureInfo.InvariantCulture);
                OffsetTextBox.Text = symbol.Offset.ToString(CultureInfo.InvariantCulture);
                WidthTextBox.Text = symbol.Width.ToString(CultureInfo.InvariantCulture);
                DepthTextBox.Text = symbol.Depth.ToString(CultureInfo.InvariantCulture);
                ScaleTextBox.Text = symbol.Scale.ToString();
                LabelTextBox.Text = string.Format(CultureInfo.InvariantCulture, StringTable.ReadString(1909), symbol.Label);
                OrderTextBox.Text = symbol.Order.ToString(CultureInfo.InvariantCulture);
                TotalTextBox.Text = symbol.Total.ToString(CultureInfo.InvariantCulture);
                ScoreTextBox.Text = symbol.Score.ToString(CultureInfo.InvariantCulture);
                RankTextBox.Text = symbol.Rank.ToString(CultureInfo.InvariantCulture);
                RatioTextBox.Text = symbol.Ratio.ToString(CultureInfo.InvariantCulture);
                MarginTextBox.Text = symbol.Margin.ToString(CultureInfo.InvariantCulture);
                LimitTextBox.Text = symbol.Limit.ToString(CultureInfo.InvariantCulture);
                HitsTextBox.Text = symbol.Hits.ToString(CultureInfo.InvariantCulture);
                StampTextBox.Text = string.Format(CultureInfo.InvariantCulture, StringTable.ReadString(1909), symbol.Stamp);
                WeightTextBox.Text = symbol.Weight.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        ///   Copies the current settings into the loaded file and binds its configuration.
        /// </summary>
        protected void OnLoad(ModelFile model)
        {
            model.StartOffset = Settings.StartOffset;
            model.Multiplier = Settings.Multiplier;
            model.OutputPath = Settings.OutputPath;
            model.DataPath = Settings.DataPath;
            model.StartTime = Settings.StartTime;
            model.Options = Settings.Options;
            model.EndTime = Settings.EndTime;
            // The display name is taken from the file name, so anything set earlier is replaced on
            // every load.
            model.DisplayName = model.FileName;
            // The settings are copied first, so the field write-back and save that follow run on a
            // model that already holds them.
            BindFields(model.Config);
        }

        /// <summary>
        ///   Writes the edit fields back into the current symbol row and saves it.
        /// </summary>
        private void BindFields(ConfigItem config)
        {
            SymbolRow row = config.CurrentSymbol;
            row.Type = TypeComboBox.Text;
            row.Path = PathTextBox.Text;
            row.Key = ParseInt(KeyTextBox.Text);
            row.Value = ParseInt(ValueTextBox.Text);
            row.Count = ParseDouble(CountTextBox.Text);
            row.Title = ParseInt(TitleTextBox.Text);
            row.Start = new SymbolKey(ParseInt(StartTextBox.Text));
            row.Note = ParseInt(NoteTextBox.Text);
            row.Enabled = EnabledCheckBox.Checked;
            row.Description = ParseInt(DescriptionTextBox.Text);
            row.Key = ParseInt(KeyTextBox.Text);
            row.Value = ParseInt(ValueTextBox.Text);
            SaveItem(config);
        }

        /// <summary>
        /// Saves the configuration entry under the name in the name field, whatever symbol the
        /// fields were filled from.
        /// </summary>
        private void SaveItem(ConfigItem config)
        {
            string name = NameTextBox.Text;
            // The symbol collection is refreshed before the entry is saved under the name
            // currently typed in the edit field.
            config.Symbols.Refresh();
            SaveEntry(config, name);
        }

        /// <summary>
        ///   Warns the user when the named symbol lacks required values.
        /// </summary>
        private void ValidateName(ConfigItem config, string name)
        {
            // Warnings are appended in a fixed order: index, average, label, stamp, weight. The
            // message lists them in that order.
            string warnings = string.Empty;
            // A null or empty name skips the lookup and every warning.
            if (!string.IsNullOrEmpty(name))
            {
                SymbolInfo symbol = config.Symbols[name];
                if (symbol != null)
                {
                    // Each required value is compared with a sentinel read from the binary
                    // resource, and equality counts as "not set". The comparison is exact, so a
                    // value that differs even slightly from the sentinel raises no warning.
                    if (symbol.Index == BinaryResource.ReadInt(7476))
                    {
                        warnings = string.Concat(warnings, Resources.IndexWarning);
                    }
                    if (symbol.Average == BinaryResource.ReadDouble(7484))
                    {
                        warnings = string.Concat(warnings, Resources.AverageWarning);
                    }
                    if (symbol.Label == BinaryResource.ReadDouble(7496))
                    {
                        warnings = string.Concat(warnings, Resources.LabelWarning);
                    }
                    if (symbol.Stamp == BinaryResource.ReadDouble(7508))
                    {
                        warnings = string.Concat(warnings, Resources.StampWarning);
                    }
                    if (symbol.Weight == BinaryResource.ReadDouble(7520))
                    {
                        warnings = string.Concat(warnings, Resources.WeightWarning);
                    }
                }
                // The dialog appears only when at least one check matched. An unknown symbol
                // leaves the text empty, so it shows nothing.
                if (warnings != string.Empty)
                {
                    // The symbol name and the joined warnings are passed as the two format
                    // arguments to the resource format string.
                    string message = string.Format(Resources.SymbolWarningFormat, name, warnings);
                    MessageBox.Show(this, message, Resources.SymbolWarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
}
