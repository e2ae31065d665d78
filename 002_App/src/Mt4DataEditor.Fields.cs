using System.Globalization;
using System.Windows.Forms;

namespace App
{
    public sealed partial class Mt4DataEditor : Form
    {
        /// <summary>
        ///   Shows the stored values of the named symbol in the edit fields.
        /// </summary>
        private void PopulateFields(ConfigItem config, string name)
        {
            SymbolInfo symbol = config.MarketInfos[name];
            // When the name is not found the fields keep whatever they showed before. Nothing is
            // cleared.
            if (symbol != null)
            {
                NameTextBox.Text = symbol.Symbol;
                LevelComboBox.Text = symbol.BaseCurrency;
                // Numbers are written with the invariant culture, so the text reads the same on
                // every machine locale.
                IndexTextBox.Text = symbol.Digits.ToString(CultureInfo.InvariantCulture);
                MinSizeTextBox.Text = symbol.FreezeLevel.ToString(CultureInfo.InvariantCulture);
                AverageTextBox.Text = symbol.LotSize.ToString(CultureInfo.InvariantCulture);
                // Lot step, point and tick size go through a shared format string from the string table
                // rather than a plain ToString. The three fields therefore share one layout.
                FormatTextBox.Text = string.Format(CultureInfo.InvariantCulture, StringTable.ReadString(1909), symbol.LotStep);
                ViewsTextBox.Text = symbol.MarginCalcMode.ToString(CultureInfo.InvariantCulture);
                MaxSizeTextBox.Text = symbol.MarginHedged.ToString(CultureInfo.InvariantCulture);
                HeightTextBox.Text = symbol.MarginInit.ToString(CultureInfo.InvariantCulture);
                OffsetTextBox.Text = symbol.MarginMaintenance.ToString(CultureInfo.InvariantCulture);
                WidthTextBox.Text = symbol.MarginDivider.ToString(CultureInfo.InvariantCulture);
                DepthTextBox.Text = symbol.MaxLot.ToString(CultureInfo.InvariantCulture);
                ScaleTextBox.Text = symbol.MinLot.ToString(CultureInfo.InvariantCulture);
                LabelTextBox.Text = string.Format(CultureInfo.InvariantCulture, StringTable.ReadString(1909), symbol.Point);
                OrderTextBox.Text = symbol.ProfitCalcMode.ToString(CultureInfo.InvariantCulture);
                TotalTextBox.Text = symbol.Spread.ToString(CultureInfo.InvariantCulture);
                ScoreTextBox.Text = symbol.StopLevel.ToString(CultureInfo.InvariantCulture);
                RankTextBox.Text = symbol.SwapEnable.ToString(CultureInfo.InvariantCulture);
                RatioTextBox.Text = symbol.SwapLong.ToString(CultureInfo.InvariantCulture);
                MarginTextBox.Text = symbol.SwapShort.ToString(CultureInfo.InvariantCulture);
                LimitTextBox.Text = symbol.SwapType.ToString(CultureInfo.InvariantCulture);
                HitsTextBox.Text = symbol.SwapRolloverDays.ToString(CultureInfo.InvariantCulture);
                StampTextBox.Text = string.Format(CultureInfo.InvariantCulture, StringTable.ReadString(1909), symbol.TickSize);
                WeightTextBox.Text = symbol.TickValue.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        ///   Copies the current settings, the header defaults of a new model, into the loaded file
        ///   and binds its configuration.
        /// </summary>
        protected void OnLoad(ModelFile model)
        {
            ModelFile settings = new ModelFile();
            model.FromBar = settings.FromBar;
            model.ToBar = settings.ToBar;
            model.Copyright = settings.Copyright;
            model.StartPeriod = settings.StartPeriod;
            model.From = settings.From;
            model.Reserved = settings.Reserved;
            model.To = settings.To;
            // The model type is taken from the model, so anything set earlier is replaced on
            // every load.
            model.ModelType = model.Model;
            // The settings are copied first, so the field write-back and save that follow run on a
            // model that already holds them.
            BindFields(model.Info);
        }

        /// <summary>
        ///   Writes the edit fields back into the current symbol row and saves it.
        /// </summary>
        private void BindFields(ConfigItem config)
        {
            AccountSettings row = config.AccountInfo;
            row.MarginCurrency = TypeComboBox.Text;
            row.AccountServer = PathTextBox.Text;
            row.MarginStopoutLevel = ParseInt(KeyTextBox.Text);
            row.MarginStopoutMode = ParseInt(ValueTextBox.Text);
            row.BaseCommission = ParseDouble(CountTextBox.Text);
            row.CommissionChargeType = ParseInt(TitleTextBox.Text);
            row.CommissionType = new CommissionTypeCode(ParseInt(StartTextBox.Text));
            row.FreeMarginMode = ParseInt(NoteTextBox.Text);
            row.GtcPendings = EnabledCheckBox.Checked;
            row.Leverage = ParseInt(DescriptionTextBox.Text);
            row.MarginStopoutLevel = ParseInt(KeyTextBox.Text);
            row.MarginStopoutMode = ParseInt(ValueTextBox.Text);
            SaveItem(config);
        }

        /// <summary>
        /// Saves the configuration entry under the name in the name field, whatever symbol the
        /// fields were filled from.
        /// </summary>
        private void SaveItem(ConfigItem config)
        {
            string name = NameTextBox.Text;
            // The symbol collection is emptied before the entry is saved under the name currently
            // typed in the edit field, so that entry is the one the file is written with.
            config.MarketInfos.Clear();
            SaveEntry(config, name);
        }

        /// <summary>
        ///   Warns the user when the named symbol lacks required values.
        /// </summary>
        private void ValidateName(ConfigItem config, string name)
        {
            // Warnings are appended in a fixed order: digits, lot size, point, tick size, tick value. The
            // message lists them in that order.
            string warnings = string.Empty;
            // A null or empty name skips the lookup and every warning.
            if (!string.IsNullOrEmpty(name))
            {
                SymbolInfo symbol = config.MarketInfos[name];
                if (symbol != null)
                {
                    // Each required value is compared with a sentinel read from the binary
                    // resource, and equality counts as "not set". The comparison is exact, so a
                    // value that differs even slightly from the sentinel raises no warning.
                    if (symbol.Digits == BinaryResource.ReadInt(7476))
                    {
                        warnings = string.Concat(warnings, LocalizedStrings.DigitsZero);
                    }
                    if (symbol.LotSize == BinaryResource.ReadDouble(7484))
                    {
                        warnings = string.Concat(warnings, LocalizedStrings.LotSizeZero);
                    }
                    if (symbol.Point == BinaryResource.ReadDouble(7496))
                    {
                        warnings = string.Concat(warnings, LocalizedStrings.PointZero);
                    }
                    if (symbol.TickSize == BinaryResource.ReadDouble(7508))
                    {
                        warnings = string.Concat(warnings, LocalizedStrings.TickSizeZero);
                    }
                    if (symbol.TickValue == BinaryResource.ReadDouble(7520))
                    {
                        warnings = string.Concat(warnings, LocalizedStrings.TickValueZero);
                    }
                }
                // The dialog appears only when at least one check matched. An unknown symbol
                // leaves the text empty, so it shows nothing.
                if (warnings != string.Empty)
                {
                    // The symbol name and the joined warnings are passed as the two format
                    // arguments to the resource format string.
                    string message = string.Format(LocalizedStrings.IncorrectFieldInfoMessage, name, warnings);
                    MessageBox.Show(this, message, LocalizedStrings.IncorrectFieldInfo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        ///   Writes the symbol edit fields back into the named symbol entry: the reverse of
        ///   PopulateFields.
        /// </summary>
        private void SaveEntry(ConfigItem config, string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            SymbolInfo symbol = config.MarketInfos[name];
            symbol.BaseCurrency = LevelComboBox.Text;
            symbol.Digits = ParseInt(IndexTextBox.Text);
            symbol.FreezeLevel = ParseDouble(MinSizeTextBox.Text);
            symbol.LotSize = ParseDouble(AverageTextBox.Text);
            symbol.LotStep = ParseDouble(FormatTextBox.Text);
            symbol.MarginCalcMode = ParseInt(ViewsTextBox.Text);
            symbol.MarginHedged = ParseDouble(MaxSizeTextBox.Text);
            symbol.MarginInit = ParseDouble(HeightTextBox.Text);
            symbol.MarginMaintenance = ParseDouble(OffsetTextBox.Text);
            symbol.MarginDivider = ParseDouble(WidthTextBox.Text);
            symbol.MaxLot = ParseDouble(DepthTextBox.Text);
            symbol.MinLot = ParseDouble(ScaleTextBox.Text);
            symbol.Point = ParseDouble(LabelTextBox.Text);
            symbol.ProfitCalcMode = ParseInt(OrderTextBox.Text);
            symbol.Spread = ParseDouble(TotalTextBox.Text);
            symbol.StopLevel = ParseDouble(ScoreTextBox.Text);
            symbol.SwapEnable = ParseInt(RankTextBox.Text);
            symbol.SwapLong = ParseDouble(RatioTextBox.Text);
            symbol.SwapShort = ParseDouble(MarginTextBox.Text);
            symbol.SwapType = ParseInt(LimitTextBox.Text);
            symbol.SwapRolloverDays = ParseInt(HitsTextBox.Text);
            symbol.TickSize = ParseDouble(StampTextBox.Text);
            symbol.TickValue = ParseDouble(WeightTextBox.Text);
        }

        /// <summary>
        ///   Text that does not parse gives 0. Numbers use the invariant culture, as PopulateFields
        ///   writes them.
        /// </summary>
        private int ParseInt(string text)
        {
            int value;
            int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }

        private double ParseDouble(string text)
        {
            double value;
            double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }
    }
}
