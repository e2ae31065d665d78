/*
 * Collects the settings for exporting tick data to HST and FXT files, and edits the per-symbol and
 * account values held in a ConfigItem. The constructor builds the controls and fills the timezone,
 * symbol and file-format lists. The Load event then reads the default config file from the startup
 * folder into mt4Info and shows it. The symbol fields show one symbol at a time: _symbol names the
 * symbol whose values are in the boxes, and each switch writes those boxes back into mt4Info
 * before the next symbol is shown. PopulateTerminalInfo applies a terminal taken from an
 * ExportSettings, and PopulateTickExportInfo writes the form's state, a copy of mt4Terminal and
 * mt4Info back into one.
 */
namespace App
{
  using Beldelix.DataExport.Mt4;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.ComponentModel;
  using System.Data;
  using System.Diagnostics;
  using System.Drawing;
  using System.Globalization;
  using System.IO;
  using System.Text;
  using System.Windows.Forms;
  using Beldelix.Model;

  /// <summary>
  /// A modal dialog with three tabs: export options, symbol and account settings, and deployment of
  /// the info expert. It returns DialogResult.OK only through btnOK, and only after both export
  /// folders pass the existence check in Validate. Cancel and the Escape key close it without any
  /// checks.
  /// </summary>
  internal sealed class ExportMt4DataForm : Form
  {
    private const string Mt4ConfigDefaultExtension = ".mt4config";
    private const string Mt4ConfigFilter = "MT4 Config files (.mt4config)|*.mt4config";
    private const string Mt4ConfigDefaultMt4File = "Mt4.Default.mt4config";
    private const string InfoExpertFileNameEx4 = "BeldelixInfoExpert.ex4";
    private TabControl tabControl1;
    private TabPage tabPage2;
    private TabPage tabPage1;
    private GroupBox groupBox3;
    private Button btnLast5Years;
    private Button btnLast2Years;
    private Button btnLast3m;
    private Button btnLastMonth;
    private Button btnLast6m;
    private Button btnLastYear;
    private Label label3;
    private Label label2;
    private DateTimePicker dtTo;
    private DateTimePicker dtFrom;
    private GroupBox groupBox2;
    private Button btnCancel;
    private Button btnOK;
    private GroupBox groupBox4;
    private ComboBox cbSymbol;
    private GroupBox groupBox5;
    private TextBox txtSymbolSpread;
    private Label label4;
    private GroupBox groupBox6;
    private Label label5;
    private TextBox txtAccountCompany;
    private Label label6;
    private Button btnLoadSettings;
    private TextBox txtAccountStopoutLevel;
    private Label label10;
    private TextBox txtAccountStopoutMode;
    private Label label9;
    private TextBox txtAccountFreeMarginMode;
    private Label label8;
    private TextBox txtAccountServer;
    private Label label7;
    private TextBox txtAccountBaseComm;
    private Label label12;
    private TextBox txtAccountLeverage;
    private Label label11;
    private TextBox txtAccountCommLots;
    private Label label14;
    private TextBox txtAccountCommType;
    private Label label13;
    private CheckBox cbGTCPending;
    private TextBox txtSymbolMaxLot;
    private Label label19;
    private TextBox txtSymbolMinLot;
    private Label label18;
    private TextBox txtSymbolLotsize;
    private Label label17;
    private TextBox txtSymbolPoint;
    private Label label16;
    private TextBox txtSymbolDigits;
    private Label label15;
    private TextBox txtSymbolLotstep;
    private Label label20;
    private Label label21;
    private TextBox txtSymbolTickSize;
    private Label label25;
    private TextBox txtSymbolTickValue;
    private Label label24;
    private TextBox txtSymbolStopLevel;
    private Label label22;
    private TextBox txtSymbolSwapType;
    private Label label28;
    private TextBox txtSymbolSwapEnable;
    private Label label27;
    private TextBox txtSymbolProfitCalcMode;
    private Label label26;
    private TextBox txtSymbolMarginMaint;
    private Label label33;
    private TextBox txtSymbolMarginCalc;
    private Label label32;
    private TextBox txtSymbolSwapRollover;
    private Label label31;
    private TextBox txtSymbolSwapLong;
    private Label label30;
    private TextBox txtSymbolSwapShort;
    private Label label29;
    private TextBox txtSymbolFreezeLevel;
    private Label label35;
    private TextBox txtSymbolMarginHedged;
    private Label label34;
    private GroupBox groupBox1;
    private CheckBox cbGenTimeframeWeekly;
    private CheckBox cbGenTimeframeDaily;
    private CheckBox cbGenTimeframeH4;
    private CheckBox cbGenTimeframeH1;
    private CheckBox cbGenTimeframeM30;
    private CheckBox cbGenTimeframeM15;
    private CheckBox cbGenTimeframeM5;
    private CheckBox cbGenTimeframeM1;
    private GroupBox groupBox8;
    private Button btnExportHstFolderSelect;
    private TextBox txtExportDirHst;
    private Label label1;
    private GroupBox groupBox7;
    private ComboBox cbTimezone;
    private Label label36;
    private CheckBox cbGenerateHst;
    private TextBox txtSymbolMarginInit;
    private Label label37;
    private ComboBox txtSymbolBaseCurr;
    private Button btnSettingsSaveAs;
    private Button btnSettingsSaveDefault;
    private TextBox txtDescription;
    private Label label38;
    private Label lblSpreadPips;
    private CheckBox cbEmbedRealSpread;
    private Button btnExportFxtFolderSelect;
    private TextBox txtExportDirFxt;
    private Label label39;
    private TabPage tabPage3;
    private GroupBox groupBox9;
    private RichTextBox richTextBox2;
    private RichTextBox richTextBox1;
    private Button btnDeployMq4;
    private Label label40;
    private Label label23;
    private Label lblMt4ServerName;
    private Button btnMt4ServerChange;
    private Button btnSelectMt4Install;
    private Label lblMt4InstallDir;
    private LinkLabel linkLblSearch;
    private TextBox txtMapSymbolTo;
    private Label label41;
    private Label lblDaylightSavingsSupport;
    private Label label42;
    private CheckBox cbIncludeWeekendData;
    private CheckBox cbFilterDuplicateTicks;
    private TextBox txtSymbolMarginDivider;
    private Label label43;
    private CheckBox cbOverwriteExistingFiles;
    private CheckBox cbFxtReadOnly;
    private CheckBox cbSuppressVolume;
    private ComboBox txtAccountMarginCurrency;
    private Label label44;
    private Button btnShowTimeAdjustRules;
    private ComboBox cbFileFormat;
    private Label label45;
    /// <summary>
    /// The symbol whose values the symbol text boxes currently show. It starts empty, so the first
    /// ChangeSymbol call saves nothing and only records the selection.
    /// </summary>
    private string _symbol = string.Empty;
    /// <summary>
    /// Holds the account settings and one SymbolInfo per symbol. SetMT4Info replaces it after a
    /// file is loaded, so code must read the field again rather than keep an older reference.
    /// </summary>
    private ConfigItem mt4Info = new ConfigItem();
    /// <summary>
    /// The terminal whose folders, server and build drive the export. It is a default instance
    /// until SetTerminal replaces it, and btnMt4ServerChange_Click changes it in place.
    /// </summary>
    private Mt4Terminal mt4Terminal = new Mt4Terminal();
    /// <summary>
    /// Set only in ExportMt4DataForm_Load, so saving as default before Load has run would write to
    /// an empty path.
    /// </summary>
    private string defaultConfigFile = "";
    private IContainer container = null;

    public ExportMt4DataForm()
    {
      // InitializeComponent must run first because InitForm fills and selects items in the
      // controls it creates.
      this.InitializeComponent();
      this.InitForm();
    }

    public ExportMt4DataForm(Symbol defaultSymbol)
      : this()
    {
      // Runs after this(), so cbSymbol already holds every name from Symbols.GetAll and the setter
      // can find the match.
      this.Symbol = defaultSymbol;
    }

    /// <summary>
    /// Selects the combo entry whose text equals value.SymbolName, ignoring case through ToUpper on
    /// both sides. If no entry matches, the selection stays as it was. A changed index raises
    /// cbSymbol_SelectedIndexChanged, which saves the previous symbol and shows the new one.
    /// </summary>
    public Symbol Symbol
    {
      set
      {
        int num = 0;
        foreach (object item in this.cbSymbol.Items)
        {
          if (((string) item).ToUpper() == value.SymbolName.ToUpper())
          {
            this.cbSymbol.SelectedIndex = num;
            break;
          }
          ++num;
        }
      }
    }

    /// <summary>
    /// Each preset button sets From to now minus its period and To to one day before now. Both
    /// values keep the current time of day.
    /// </summary>
    private void btnLast5Years_Click(object sender, EventArgs e)
    {
      DateTime now1 = DateTime.Now;
      DateTime now2 = DateTime.Now;
      DateTime dateTime1 = now1.AddYears(-5);
      DateTime dateTime2 = now2.AddDays(-1.0);
      this.dtFrom.Value = dateTime1;
      this.dtTo.Value = dateTime2;
    }

    private void btnLast2Years_Click(object sender, EventArgs e)
    {
      DateTime now1 = DateTime.Now;
      DateTime now2 = DateTime.Now;
      DateTime dateTime1 = now1.AddYears(-2);
      DateTime dateTime2 = now2.AddDays(-1.0);
      this.dtFrom.Value = dateTime1;
      this.dtTo.Value = dateTime2;
    }

    private void btnLastYear_Click(object sender, EventArgs e)
    {
      DateTime now1 = DateTime.Now;
      DateTime now2 = DateTime.Now;
      DateTime dateTime1 = now1.AddYears(-1);
      DateTime dateTime2 = now2.AddDays(-1.0);
      this.dtFrom.Value = dateTime1;
      this.dtTo.Value = dateTime2;
    }

    private void btnLast6m_Click(object sender, EventArgs e)
    {
      DateTime now1 = DateTime.Now;
      DateTime now2 = DateTime.Now;
      // AddMonths clamps to the last valid day, so going back six months from the 31st lands on
      // the last day of a shorter month rather than overflowing into the next one.
      DateTime dateTime1 = now1.AddMonths(-6);
      DateTime dateTime2 = now2.AddDays(-1.0);
      this.dtFrom.Value = dateTime1;
      this.dtTo.Value = dateTime2;
    }

    private void btnLast3m_Click(object sender, EventArgs e)
    {
      DateTime now1 = DateTime.Now;
      DateTime now2 = DateTime.Now;
      DateTime dateTime1 = now1.AddMonths(-3);
      DateTime dateTime2 = now2.AddDays(-1.0);
      this.dtFrom.Value = dateTime1;
      this.dtTo.Value = dateTime2;
    }

    private void btnLastMonth_Click(object sender, EventArgs e)
    {
      DateTime now1 = DateTime.Now;
      DateTime now2 = DateTime.Now;
      DateTime dateTime1 = now1.AddMonths(-1);
      DateTime dateTime2 = now2.AddDays(-1.0);
      this.dtFrom.Value = dateTime1;
      this.dtTo.Value = dateTime2;
    }

    /// <summary>
    /// Returns 0 for any text that does not parse, so an empty box is stored as zero.
    /// </summary>
    private int ParseInt(string str)
    {
      return this.ParseInt(str, 0);
    }

    /// <summary>
    /// Any failure from int.Parse falls back to defaultVal: null text, non-numeric text, or
    /// overflow. For example, "2147483648" overflows and returns the default. Parsing uses the
    /// current culture, matching how the Populate methods format values, so a round trip through a
    /// text box keeps the number.
    /// </summary>
    private int ParseInt(string str, int defaultVal)
    {
      int num = defaultVal;
      try
      {
        num = int.Parse(str, NumberStyles.Integer, CultureInfo.CurrentCulture);
      }
      catch (Exception ex)
      {
      }
      return num;
    }

    private double ParseDouble(string str)
    {
      return this.ParseDouble(str, 0);
    }

    /// <summary>
    /// Uses NumberStyles.Float, which accepts a sign, a decimal point and an exponent but not
    /// thousands separators. In an en-US culture "1e-5" parses to 0.00001, while "1,000.5" fails
    /// and yields defaultVal.
    /// </summary>
    private double ParseDouble(string str, int defaultVal)
    {
      double num = (double) defaultVal;
      try
      {
        num = double.Parse(str, NumberStyles.Float, CultureInfo.CurrentCulture);
      }
      catch (Exception ex)
      {
      }
      return num;
    }

    /// <summary>
    /// Copies one symbol's stored values into the symbol text boxes. If the symbol has no entry
    /// yet, a new SymbolInfo is added with its default values, so every symbol that has been shown
    /// has an entry that SaveMT4Info can later write to.
    /// </summary>
    private void PopulateMT4Info(ConfigItem mt4Info, string symbol)
    {
      if (!mt4Info.MarketInfos.Contains(symbol))
      {
        SymbolInfo marketInfo = new SymbolInfo();
        marketInfo.Symbol = symbol;
        mt4Info.MarketInfos.Add(marketInfo);
      }
      SymbolInfo symbolInfo = mt4Info.MarketInfos[symbol];
      if (symbolInfo == null)
        return;
      // Writing txtSymbolSpread and txtSymbolDigits raises their TextChanged handlers, which
      // refresh the pip label from the new values.
      this.cbEmbedRealSpread.Checked = symbolInfo.EmbedRealSpread;
      this.txtMapSymbolTo.Text = symbolInfo.SymbolMapsTo;
      this.txtSymbolBaseCurr.Text = symbolInfo.BaseCurrency;
      this.txtSymbolDigits.Text = symbolInfo.Digits.ToString(CultureInfo.CurrentCulture);
      this.txtSymbolFreezeLevel.Text = symbolInfo.FreezeLevel.ToString(CultureInfo.CurrentCulture);
      this.txtSymbolLotsize.Text = symbolInfo.LotSize.ToString(CultureInfo.CurrentCulture);
      // LotStep, Point and TickSize are shown with exactly five decimals. For example, a Point of
      // 0.0001 appears as 0.00010, and the digits beyond the fifth decimal are rounded away.
      this.txtSymbolLotstep.Text = string.Format(CultureInfo.CurrentCulture, "{0:0.00000}", new object[1]
      {
        symbolInfo.LotStep
      });
      this.txtSymbolMarginCalc.Text = symbolInfo.MarginCalcMode.ToString(CultureInfo.CurrentCulture);
      this.txtSymbolMarginHedged.Text = symbolInfo.MarginHedged.ToString(CultureInfo.CurrentCulture);
      this.txtSymbolMarginInit.Text = symbolInfo.MarginInit.ToString(CultureInfo.CurrentCulture);
      this.txtSymbolMarginMaint.Text = symbolInfo.MarginMaintenance.ToString(CultureInfo.CurrentCulture);
      this.txtSymbolMarginDivider.Text = symbolInfo.MarginDivider.ToString(CultureInfo.CurrentCulture);
      this.txtSymbolMaxLot.Text = symbolInfo.MaxLot.ToString(CultureInfo.CurrentCulture);
      this.txtSymbolMinLot.Text = symbolInfo.MinLot.ToString();
      this.txtSymbolPoint.Text = string.Format(CultureInfo.CurrentCulture, "{0:0.00000}", new object[1]
      {
        symbolInfo.Point
      });
      this.txtSymbolProfitCalcMode.Text = symbolInfo.ProfitCalcMode.ToString(CultureInfo.CurrentCulture);
      this.txtSymbolSpread.Text = symbolInfo.Spread.ToString(CultureInfo.CurrentCulture);
      this.txtSymbolStopLevel.Text = symbolInfo.StopLevel.ToString(CultureInfo.CurrentCulture);
      this.txtSymbolSwapEnable.Text = symbolInfo.SwapEnable.ToString(CultureInfo.CurrentCulture);
      this.txtSymbolSwapLong.Text = symbolInfo.SwapLong.ToString(CultureInfo.CurrentCulture);
      this.txtSymbolSwapShort.Text = symbolInfo.SwapShort.ToString(CultureInfo.CurrentCulture);
      this.txtSymbolSwapType.Text = symbolInfo.SwapType.ToString(CultureInfo.CurrentCulture);
      this.txtSymbolSwapRollover.Text = symbolInfo.SwapRolloverDays.ToString(CultureInfo.CurrentCulture);
      this.txtSymbolTickSize.Text = string.Format(CultureInfo.CurrentCulture, "{0:0.00000}", new object[1]
      {
        symbolInfo.TickSize
      });
      this.txtSymbolTickValue.Text = symbolInfo.TickValue.ToString(CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Saves under the symbol currently shown in the combo box, not under _symbol. It is used when
    /// the whole config is written out.
    /// </summary>
    private void UpdateMT4InfoFromUISymbol(ConfigItem mt4Info)
    {
      string str = this.cbSymbol.Text;
      this.SaveMT4Info(mt4Info, str);
    }

    /// <summary>
    /// Warns about, but never blocks on, zero values in Digits, LotSize, Point, TickSize or
    /// TickValue. Every zero field's text is appended to one string, so a single message lists them
    /// all. If none is zero, no message box appears.
    /// </summary>
    private void ValidateSymbolMt4Info(ConfigItem mt4Info, string symbol)
    {
      string str1 = string.Empty;
      if (string.IsNullOrEmpty(symbol))
        return;
      SymbolInfo marketInfo = mt4Info.MarketInfos[symbol];
      if (marketInfo != null && marketInfo.Digits == 0)
        str1 += LocalizedStrings.DigitsZero;
      if (marketInfo.LotSize == 0.0)
        str1 += LocalizedStrings.LotSizeZero;
      if (marketInfo.Point == 0.0)
        str1 += LocalizedStrings.PointZero;
      if (marketInfo.TickSize == 0.0)
        str1 += LocalizedStrings.TickSizeZero;
      if (marketInfo.TickValue == 0.0)
        str1 += LocalizedStrings.TickValueZero;
      if (!(str1 != string.Empty))
        return;
      string text = string.Format(LocalizedStrings.IncorrectFieldInfoMessage, (object) symbol, (object) str1);
      int num = (int) MessageBox.Show((IWin32Window) this, text, LocalizedStrings.IncorrectFieldInfo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    /// <summary>
    /// Writes every symbol box back into the symbol's existing SymbolInfo. An empty symbol name or
    /// a missing entry makes this a no-op. Text that does not parse is stored as 0 by the parse
    /// helpers, not rejected.
    /// </summary>
    private void SaveMT4Info(ConfigItem mt4Info, string symbol)
    {
      if (string.IsNullOrEmpty(symbol))
        return;
      SymbolInfo marketInfo1 = mt4Info.MarketInfos[symbol];
      if (marketInfo1 == null)
        return;
      marketInfo1.EmbedRealSpread = this.cbEmbedRealSpread.Checked;
      marketInfo1.SymbolMapsTo = this.txtMapSymbolTo.Text;
      marketInfo1.BaseCurrency = this.txtSymbolBaseCurr.Text;
      marketInfo1.Digits = this.ParseInt(this.txtSymbolDigits.Text);
      marketInfo1.FreezeLevel = this.ParseInt(this.txtSymbolFreezeLevel.Text);
      marketInfo1.LotSize = this.ParseDouble(this.txtSymbolLotsize.Text);
      marketInfo1.LotStep = this.ParseDouble(this.txtSymbolLotstep.Text);
      marketInfo1.MarginCalcMode = this.ParseInt(this.txtSymbolMarginCalc.Text);
      marketInfo1.MarginHedged = this.ParseDouble(this.txtSymbolMarginHedged.Text);
      marketInfo1.MarginInit = this.ParseDouble(this.txtSymbolMarginInit.Text);
      marketInfo1.MarginMaintenance = this.ParseDouble(this.txtSymbolMarginMaint.Text);
      marketInfo1.MarginDivider = this.ParseDouble(this.txtSymbolMarginDivider.Text);
      marketInfo1.MaxLot = this.ParseDouble(this.txtSymbolMaxLot.Text);
      marketInfo1.MinLot = this.ParseDouble(this.txtSymbolMinLot.Text);
      marketInfo1.Point = this.ParseDouble(this.txtSymbolPoint.Text);
      marketInfo1.ProfitCalcMode = this.ParseInt(this.txtSymbolProfitCalcMode.Text);
      marketInfo1.Spread = this.ParseDouble(this.txtSymbolSpread.Text);
      marketInfo1.StopLevel = this.ParseDouble(this.txtSymbolStopLevel.Text);
      marketInfo1.SwapEnable = this.ParseInt(this.txtSymbolSwapEnable.Text);
      marketInfo1.SwapLong = this.ParseDouble(this.txtSymbolSwapLong.Text);
      marketInfo1.SwapShort = this.ParseDouble(this.txtSymbolSwapShort.Text);
      marketInfo1.SwapType = this.ParseInt(this.txtSymbolSwapType.Text);
      marketInfo1.SwapRolloverDays = this.ParseInt(this.txtSymbolSwapRollover.Text);
      marketInfo1.TickSize = this.ParseDouble(this.txtSymbolTickSize.Text);
      marketInfo1.TickValue = this.ParseDouble(this.txtSymbolTickValue.Text);
    }

    /// <summary>
    /// Shows the account fields and description of the given config. It then adds every symbol key
    /// from the config to cbSymbol that is not already listed. The Contains check compares strings
    /// exactly, so keys that differ only in case are added as separate entries. Finally, it
    /// refreshes the symbol boxes for the selected entry, if there is one.
    /// </summary>
    private void PopulateMT4AccountInfo(ConfigItem mt4Info)
    {
      AccountSettings accountInfo = mt4Info.AccountInfo;
      this.txtDescription.Text = mt4Info.Description;
      this.txtAccountCompany.Text = accountInfo.AccountCompany;
      this.txtAccountMarginCurrency.Text = accountInfo.MarginCurrency;
      this.txtAccountServer.Text = accountInfo.AccountServer;
      this.txtAccountStopoutLevel.Text = accountInfo.MarginStopoutLevel.ToString(CultureInfo.CurrentCulture);
      this.txtAccountStopoutMode.Text = accountInfo.MarginStopoutMode.ToString(CultureInfo.CurrentCulture);
      this.txtAccountBaseComm.Text = accountInfo.BaseCommission.ToString(CultureInfo.CurrentCulture);
      this.txtAccountCommLots.Text = accountInfo.CommissionChargeType.ToString(CultureInfo.CurrentCulture);
      // CommissionType is a CommissionTypeCode, so its Value is shown and SaveMT4AccountInfo
      // rebuilds the wrapper from the parsed number.
      this.txtAccountCommType.Text = accountInfo.CommissionType.Value.ToString(CultureInfo.CurrentCulture);
      this.txtAccountFreeMarginMode.Text = accountInfo.FreeMarginMode.ToString(CultureInfo.CurrentCulture);
      this.cbGTCPending.Checked = accountInfo.GtcPendings;
      this.txtAccountLeverage.Text = accountInfo.Leverage.ToString(CultureInfo.CurrentCulture);
      foreach (string symbolKey in mt4Info.MarketInfos.Keys)
      {
        if (!this.cbSymbol.Items.Contains((object) symbolKey))
          this.cbSymbol.Items.Add((object) symbolKey);
      }
      if (this.cbSymbol.Items.Count > 0 && this.cbSymbol.SelectedIndex >= 0)
        this.PopulateMT4Info(mt4Info, (string) this.cbSymbol.Items[this.cbSymbol.SelectedIndex]);
    }

    /// <summary>
    /// Writes the account boxes and description into the config, then the symbol boxes for the
    /// current combo selection. This way a save or export includes edits that are still only on
    /// screen.
    /// </summary>
    private void SaveMT4AccountInfo(ConfigItem mt4Info)
    {
      AccountSettings accountInfo = mt4Info.AccountInfo;
      mt4Info.Description = this.txtDescription.Text;
      accountInfo.AccountCompany = this.txtAccountCompany.Text;
      accountInfo.MarginCurrency = this.txtAccountMarginCurrency.Text;
      accountInfo.AccountServer = this.txtAccountServer.Text;
      accountInfo.MarginStopoutLevel = this.ParseInt(this.txtAccountStopoutLevel.Text);
      accountInfo.MarginStopoutMode = this.ParseInt(this.txtAccountStopoutMode.Text);
      accountInfo.BaseCommission = this.ParseDouble(this.txtAccountBaseComm.Text);
      accountInfo.CommissionChargeType = this.ParseInt(this.txtAccountCommLots.Text);
      accountInfo.CommissionType = new CommissionTypeCode(this.ParseInt(this.txtAccountCommType.Text));
      accountInfo.FreeMarginMode = this.ParseInt(this.txtAccountFreeMarginMode.Text);
      accountInfo.GtcPendings = this.cbGTCPending.Checked;
      accountInfo.Leverage = this.ParseInt(this.txtAccountLeverage.Text);
      this.UpdateMT4InfoFromUISymbol(mt4Info);
    }

    /// <summary>
    /// The order matters. ChangeSymbol writes the boxes back under the previous symbol before
    /// PopulateMT4Info overwrites them with the new symbol's values; reversed, the previous
    /// symbol's edits would be lost.
    /// </summary>
    private void cbSymbol_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.ChangeSymbol();
      this.PopulateMT4Info(this.mt4Info, this.cbSymbol.Text);
    }

    /// <summary>
    /// Saves and checks the symbol that was on screen, then records the newly selected one as the
    /// symbol the boxes now belong to.
    /// </summary>
    private void ChangeSymbol()
    {
      this.SaveMT4Info(this.mt4Info, this._symbol);
      this.ValidateSymbolMt4Info(this.mt4Info, this._symbol);
      this._symbol = this.cbSymbol.Text;
    }

    /// <summary>
    /// TimeZoneCatalog's zones come first, then the system zones. Items.Add returns the index in the
    /// combined list, so selectedIndex is correct despite the custom entries before the system
    /// ones.
    /// </summary>
    private void PopulateTimezones()
    {
      ReadOnlyCollection<TimeZoneInfo> systemTimeZones = TimeZoneInfo.GetSystemTimeZones();
      // The flag records that a zero-offset zone named "Universal" or "(GMT)" without daylight
      // saving was found. After that, only another zone matching the same rule can take the
      // selection. Without such a match, the last zero-offset system zone is chosen. If there is
      // no zero-offset zone at all, index 0 stays selected.
      bool flag = false;
      int selectedIndex = 0;
      foreach (TimeZoneInfo timeZoneInfo in TimeZoneCatalog.GetZones())
      {
        TimeZoneInfo tz = timeZoneInfo;
        int index = this.cbTimezone.Items.Add((object) tz);
      }
      foreach (TimeZoneInfo timeZoneInfo in systemTimeZones)
      {
        TimeZoneInfo tz = timeZoneInfo;
        int index = this.cbTimezone.Items.Add((object) tz);
        if (tz.BaseUtcOffset.TotalHours == 0.0)
        {
          if ((tz.DisplayName.ToUpper().Contains("UNIVERSAL") || tz.DisplayName.ToUpper().Contains("(GMT)")) && !tz.SupportsDaylightSavingTime)
          {
            flag = true;
            selectedIndex = index;
          }
          if (!flag)
            selectedIndex = index;
        }
      }
      // Setting the index raises cbTimezone_SelectedValueChanged, which fills the daylight-saving
      // label for the chosen zone.
      this.cbTimezone.SelectedIndex = selectedIndex;
    }

    /// <summary>
    /// Adds only the names, so the Symbol setter and the config lookups work on plain strings.
    /// </summary>
    private void PopulateSymbols()
    {
      foreach (Symbol symbol in Symbols.GetAll())
        this.cbSymbol.Items.Add((object) symbol.SymbolName);
    }

    /// <summary>
    /// Lists every TerminalVersion and preselects the first, which requires at least one entry.
    /// SetTerminal later replaces this choice based on the terminal build.
    /// </summary>
    private void PopulateFileFormats()
    {
      using (IEnumerator<TerminalVersion> enumerator = TerminalVersions.Instance.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          TerminalVersion current = enumerator.Current;
          this.cbFileFormat.Items.Add((object) current);
        }
      }
      this.cbFileFormat.SelectedIndex = 0;
    }

    /// <summary>
    /// Fills the lists, clears the server label and sets the default range from two days ago to
    /// yesterday. Config values are not touched here; they arrive in the Load handler.
    /// </summary>
    private void InitForm()
    {
      this.PopulateTimezones();
      this.PopulateSymbols();
      this.PopulateFileFormats();
      this.cbEmbedRealSpread_CheckedChanged((object) null, (EventArgs) null);
      // The designer's default link is replaced by a single link over the whole label text, whose
      // LinkData is the address opened in linkLblSearch_LinkClicked.
      this.linkLblSearch.Links.Clear();
      this.linkLblSearch.Links.Add(0, this.linkLblSearch.Text.Length, (object) "http://www.google.com.au/#hl=en&safe=active&sclient=psy-ab&q=mt4+backtesting+tick+data&oq=mt4+back");
      this.lblMt4ServerName.Text = string.Empty;
      DateTime now1 = DateTime.Now;
      DateTime now2 = DateTime.Now;
      DateTime dateTime1 = now1.AddDays(-2.0);
      DateTime dateTime2 = now2.AddDays(-1.0);
      this.dtFrom.Value = dateTime1;
      this.dtTo.Value = dateTime2;
    }

    /// <summary>
    /// Loads the default config from the application's startup folder into the existing mt4Info and
    /// shows it. If that fails, a message appears and the form keeps the empty ConfigItem.
    /// </summary>
    private void ExportMt4DataForm_Load(object sender, EventArgs e)
    {
      try
      {
        this.defaultConfigFile = Application.StartupPath + "\\" + "Mt4.Default.mt4config";
        this.mt4Info.Load(this.defaultConfigFile);
        this.SetMT4Info(this.mt4Info);
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(string.Format("{0} {1}", (object) LocalizedStrings.CouldNotLoadMt4Settings, (object) ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      // Runs even after a load failure, so _symbol is set to the selected symbol and later
      // switches save the boxes under it.
      this.ChangeSymbol();
    }

    /// <summary>
    /// Writes the on-screen account and symbol values into mt4Info, then saves it to the chosen
    /// file. Cancelling the dialog changes nothing, and a save failure is reported rather than
    /// thrown.
    /// </summary>
    private void btnSettingsSaveAs_Click(object sender, EventArgs e)
    {
      new ConfigItem();
      SaveFileDialog saveFileDialog = new SaveFileDialog();
      saveFileDialog.FileName = "";
      saveFileDialog.DefaultExt = ".mt4config";
      saveFileDialog.Filter = "MT4 Config files (.mt4config)|*.mt4config";
      if (saveFileDialog.ShowDialog() != DialogResult.OK)
        return;
      string fileName = saveFileDialog.FileName;
      try
      {
        this.SaveMT4AccountInfo(this.mt4Info);
        this.mt4Info.Save(fileName);
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(string.Format("{0} {1}", (object) LocalizedStrings.ErrorOccurred, (object) ex.Message), LocalizedStrings.ErrorLoadingFile, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// The UI is filled from the new config before the field is replaced. The same object passed in
    /// becomes the form's working config.
    /// </summary>
    private void SetMT4Info(ConfigItem mt4Info)
    {
      this.PopulateMT4AccountInfo(mt4Info);
      this.mt4Info = mt4Info;
    }

    /// <summary>
    /// Loads into a fresh object, so a file that fails to load leaves the current settings
    /// untouched: SetMT4Info runs only if Load returned.
    /// </summary>
    private void btnLoadSettings_Click(object sender, EventArgs e)
    {
      ConfigItem mt4Info = new ConfigItem();
      OpenFileDialog openFileDialog = new OpenFileDialog();
      openFileDialog.FileName = "";
      openFileDialog.DefaultExt = ".mt4config";
      openFileDialog.Filter = "MT4 Config files (.mt4config)|*.mt4config";
      if (openFileDialog.ShowDialog() != DialogResult.OK)
        return;
      string filePath = openFileDialog.FileName;
      try
      {
        mt4Info.Load(filePath);
        this.SetMT4Info(mt4Info);
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(string.Format("{0} ({1})", (object) LocalizedStrings.ErrorOccurred, (object) ex.Message), LocalizedStrings.ErrorLoadingFile, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Shows the spread in pips next to the spread box. An odd digit count divides the spread by
    /// 10: 15 points with 5 digits shows 1.5, while with 4 digits it stays 15. The singular word is
    /// used only for values above 0 and up to 1, so 10 points with 5 digits gives 1 pip, and 0
    /// gives pips. A negative digit count leaves a remainder of -1 in C#, so no division happens.
    /// </summary>
    private void DisplayPipSpreadInfo()
    {
      double num1 = this.ParseDouble(this.txtSymbolSpread.Text, 0);
      int num2 = this.ParseInt(this.txtSymbolDigits.Text, 0);
      if (num2 % 2 == 1)
        num1 /= 10.0;
      string str = num1 > 1.0 || num1 <= 0.0 ? LocalizedStrings.Pips : LocalizedStrings.Pip;
      this.lblSpreadPips.Text = string.Format("({0} {1})", (object) num1, (object) str.ToLower());
    }

    private void txtSymbolSpread_TextChanged(object sender, EventArgs e)
    {
      this.DisplayPipSpreadInfo();
    }

    private void txtSymbolDigits_TextChanged(object sender, EventArgs e)
    {
      this.DisplayPipSpreadInfo();
    }

    private void cbEmbedRealSpread_CheckedChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The HST folder box changes only when the dialog returns OK; the path is checked later, in
    /// Validate.
    /// </summary>
    private void btnExportHstFolderSelect_Click(object sender, EventArgs e)
    {
      FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
      folderBrowserDialog.ShowNewFolderButton = true;
      if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
        return;
      string selectedPath = folderBrowserDialog.SelectedPath;
      this.txtExportDirHst.Text = selectedPath;
    }

    /// <summary>
    /// Writes the on-screen values into mt4Info and saves it over the default config path recorded
    /// in the Load handler.
    /// </summary>
    private void btnSettingsSaveDefault_Click(object sender, EventArgs e)
    {
      this.SaveMT4AccountInfo(this.mt4Info);
      this.mt4Info.Save(this.defaultConfigFile);
    }

    private void btnExportFxtFolderSelect_Click(object sender, EventArgs e)
    {
      FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
      folderBrowserDialog.ShowNewFolderButton = true;
      if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
        return;
      string selectedPath = folderBrowserDialog.SelectedPath;
      this.txtExportDirFxt.Text = selectedPath;
    }

    /// <summary>
    /// Applies the terminal from the given settings, which also overwrites both folder boxes and
    /// the file format choice.
    /// </summary>
    public void PopulateTerminalInfo(ExportSettings tickExportInfo)
    {
      this.SetTerminal(tickExportInfo.Terminal);
    }

    /// <summary>
    /// Fills the export settings from the form. It first writes the account and symbol boxes into
    /// mt4Info, so the exported config matches the screen. GenerationPeriods is cleared and rebuilt
    /// from the checked timeframes, from M1 up to weekly. The timezone and file format are read by
    /// casting the combo selections, which relies on their items being TimeZoneInfo and
    /// TerminalVersion objects.
    /// </summary>
    public void PopulateTickExportInfo(ExportSettings tickExportInfo)
    {
      this.SaveMT4AccountInfo(this.mt4Info);
      tickExportInfo.AdjustTimeZone = (TimeZoneInfo) this.cbTimezone.SelectedItem;
      tickExportInfo.IncludeWeekends = this.cbIncludeWeekendData.Checked;
      tickExportInfo.GenerationPeriods.Clear();
      if (this.cbGenTimeframeM1.Checked)
        tickExportInfo.GenerationPeriods.Add(Mt4Timeframe.Preset01);
      if (this.cbGenTimeframeM5.Checked)
        tickExportInfo.GenerationPeriods.Add(Mt4Timeframe.Preset02);
      if (this.cbGenTimeframeM15.Checked)
        tickExportInfo.GenerationPeriods.Add(Mt4Timeframe.Preset03);
      if (this.cbGenTimeframeM30.Checked)
        tickExportInfo.GenerationPeriods.Add(Mt4Timeframe.Preset04);
      if (this.cbGenTimeframeH1.Checked)
        tickExportInfo.GenerationPeriods.Add(Mt4Timeframe.Preset05);
      if (this.cbGenTimeframeH4.Checked)
        tickExportInfo.GenerationPeriods.Add(Mt4Timeframe.Preset06);
      if (this.cbGenTimeframeDaily.Checked)
        tickExportInfo.GenerationPeriods.Add(Mt4Timeframe.Preset07);
      if (this.cbGenTimeframeWeekly.Checked)
        tickExportInfo.GenerationPeriods.Add(Mt4Timeframe.Preset08);
      // Typed folder paths are written into the terminal before Copy is called, so manual
      // edits to the folder boxes take effect.
      this.SetMt4Paths(this.mt4Terminal);
      // A copy is stored, so later terminal changes in this form do not alter the settings already
      // handed out.
      tickExportInfo.Terminal = this.mt4Terminal.Copy();
      tickExportInfo.FromDate = this.dtFrom.Value;
      tickExportInfo.ToDate = this.dtTo.Value;
      tickExportInfo.MakeFxtReadOnly = this.cbFxtReadOnly.Checked;
      tickExportInfo.OverwriteExistingFiles = this.cbOverwriteExistingFiles.Checked;
      tickExportInfo.FilterDuplicateTicks = this.cbFilterDuplicateTicks.Checked;
      tickExportInfo.SuppressVolume = this.cbSuppressVolume.Checked;
      tickExportInfo.HstVersion = ((TerminalVersion) this.cbFileFormat.SelectedItem).HstVersion;
      tickExportInfo.FxtVersion = ((TerminalVersion) this.cbFileFormat.SelectedItem).FxtVersion;
      tickExportInfo.Mt4Info = this.mt4Info;
    }

    /// <summary>
    /// Opens the link's stored address through the shell. The using block disposes the returned
    /// process handle, and a null return is allowed by using.
    /// </summary>
    private void linkLblSearch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      ProcessStartInfo startInfo = new ProcessStartInfo(e.Link.LinkData.ToString());
      using (Process.Start(startInfo))
      {
      }
    }

    /// <summary>
    /// Copies the expert file from the startup folder into the terminal's ExpertsDir. If the
    /// terminal is not valid, the user picks a target folder instead, and cancelling that picker
    /// skips the copy. An existing target copies only after the user confirms overwriting. A
    /// missing source file shows a not-found message and copies nothing.
    /// </summary>
    protected void DeployBeldelixInfoMt4()
    {
      string path2 = Application.StartupPath + "\\" + "BeldelixInfoExpert.ex4";
      bool flag1 = true;
      string path1 = string.Empty;
      if (File.Exists(path2))
      {
        if (this.mt4Terminal.IsValid)
        {
          path1 = this.mt4Terminal.ExpertsDir;
        }
        else
        {
          FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
          folderBrowserDialog.ShowNewFolderButton = false;
          if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            path1 = folderBrowserDialog.SelectedPath;
          else
            flag1 = false;
        }
        string path3 = path1 + "\\" + "BeldelixInfoExpert.ex4";
        if (File.Exists(path3) && MessageBox.Show((IWin32Window) this, LocalizedStrings.OverwriteExistingFile, LocalizedStrings.ConfirmOverwrite, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
          flag1 = false;
        if (flag1)
        {
          try
          {
            // The third argument allows overwriting, which is safe here because the user has
            // already confirmed or no file existed.
            File.Copy(path2, path3, true);
            int num1 = (int) MessageBox.Show((IWin32Window) this, string.Format(LocalizedStrings.MQ4FileSuccessfullyDeployed, (object) path3), LocalizedStrings.Complete, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          }
          catch (Exception ex)
          {
            int num2 = (int) MessageBox.Show((IWin32Window) this, string.Format(LocalizedStrings.MQ4FileDeployError, (object) ex.Message), LocalizedStrings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
        }
      }
      else
      {
        int num = (int) MessageBox.Show((IWin32Window) this, LocalizedStrings.MQ4FileNotFound, LocalizedStrings.FileNotFound, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    private void btnDeployMq4_Click(object sender, EventArgs e)
    {
      this.DeployBeldelixInfoMt4();
    }

    /// <summary>
    /// Only a successful Validate sets the OK result, so callers can trust that both export folders
    /// existed when the dialog closed.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      if (!this.Validate())
        return;
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// Checks the HST folder first and reports only the first failure, moving focus to the box that
    /// failed.
    /// </summary>
    private bool Validate()
    {
      bool flag = true;
      if (!this.ValidateFolderPath(this.txtExportDirHst.Text))
      {
        flag = false;
        this.txtExportDirHst.Focus();
        int num = (int) MessageBox.Show((IWin32Window) this, LocalizedStrings.HSTFolderNotFound, LocalizedStrings.FolderDoesNotExist, MessageBoxButtons.OK);
      }
      else if (!this.ValidateFolderPath(this.txtExportDirFxt.Text))
      {
        flag = false;
        this.txtExportDirFxt.Focus();
        int num = (int) MessageBox.Show((IWin32Window) this, LocalizedStrings.FXTFolderNotFound, LocalizedStrings.FolderDoesNotExist, MessageBoxButtons.OK);
      }
      return flag;
    }

    /// <summary>
    /// Returns false both for a folder that does not exist and for a path DirectoryInfo rejects. An
    /// empty string, for example, throws ArgumentException and is caught here.
    /// </summary>
    private bool ValidateFolderPath(string folderPath)
    {
      bool flag = true;
      try
      {
        DirectoryInfo directoryInfo = new DirectoryInfo(folderPath);
        if (!directoryInfo.Exists)
          flag = false;
      }
      catch
      {
        flag = false;
      }
      return flag;
    }

    /// <summary>
    /// The browser opens at the current install folder when one is known. A folder that does not
    /// form a valid Mt4Terminal shows a warning and leaves the current terminal in place.
    /// </summary>
    private void btnSelectMt4Install_Click(object sender, EventArgs e)
    {
      FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
      folderBrowserDialog.ShowNewFolderButton = true;
      folderBrowserDialog.Description = LocalizedStrings.SelectMetatraderFolder;
      if (this.mt4Terminal != null && !string.IsNullOrEmpty(this.mt4Terminal.InstallDir))
        folderBrowserDialog.SelectedPath = this.mt4Terminal.InstallDir;
      if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
        return;
      string selectedPath = folderBrowserDialog.SelectedPath;
      Mt4Terminal mt4Terminal = new Mt4Terminal(selectedPath);
      if (!mt4Terminal.IsValid)
      {
        int num = (int) MessageBox.Show((IWin32Window) this, LocalizedStrings.InvalidMetatraderFolder, LocalizedStrings.InvalidLocation, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      else
        this.SetTerminal(mt4Terminal);
    }

    /// <summary>
    /// Build 574 and later select ModernTerminal, earlier builds ClassicTerminal. Both folder boxes are
    /// overwritten from the terminal, discarding typed paths. The field is assigned last.
    /// </summary>
    private void SetTerminal(Mt4Terminal mt4Terminal)
    {
      this.lblMt4InstallDir.Text = mt4Terminal.InstallDir;
      this.lblMt4ServerName.Text = mt4Terminal.ServerName;
      this.txtExportDirFxt.Text = mt4Terminal.FxtDir;
      this.txtExportDirHst.Text = mt4Terminal.HstDir;
      if (mt4Terminal.TerminalBuildNo >= 574)
        this.cbFileFormat.SelectedItem = (object) TerminalVersion.ModernTerminal;
      else
        this.cbFileFormat.SelectedItem = (object) TerminalVersion.ClassicTerminal;
      this.mt4Terminal = mt4Terminal;
    }

    private void SetMt4Paths(Mt4Terminal mt4Terminal)
    {
      mt4Terminal.FxtDir = this.txtExportDirFxt.Text;
      mt4Terminal.HstDir = this.txtExportDirHst.Text;
    }

    /// <summary>
    /// The current terminal is passed to the selector, and ExportSelected is applied to it only on OK.
    /// SetTerminal then refreshes labels, folders and format from it.
    /// </summary>
    private void btnMt4ServerChange_Click(object sender, EventArgs e)
    {
      using (Mt4ServerSelector mt4ServerSelector = new Mt4ServerSelector())
      {
        mt4ServerSelector.Populate(this.mt4Terminal);
        if (mt4ServerSelector.ShowDialog() != DialogResult.OK)
          return;
        mt4ServerSelector.ExportSelected(this.mt4Terminal);
        this.SetTerminal(this.mt4Terminal);
      }
    }

    /// <summary>
    /// The selection can be null while the list is being filled or cleared, so the label is updated
    /// only when there is a selected zone.
    /// </summary>
    private void cbTimezone_SelectedValueChanged(object sender, EventArgs e)
    {
      if (this.cbTimezone.SelectedItem == null)
        return;
      TimeZoneInfo selectedItem = (TimeZoneInfo) this.cbTimezone.SelectedItem;
      this.lblDaylightSavingsSupport.Text = selectedItem.SupportsDaylightSavingTime ? string.Format("{0} ({1})", (object) LocalizedStrings.Yes, (object) LocalizedStrings.AutoTimeAdjustment) : LocalizedStrings.No;
    }

    /// <summary>
    /// Opens a modal viewer, owned by this form, for the selected zone's adjustment rules. The
    /// using block disposes it when it closes.
    /// </summary>
    private void btnShowTimeAdjustRules_Click(object sender, EventArgs e)
    {
      if (this.cbTimezone.SelectedItem == null)
        return;
      TimeZoneInfo selectedItem = (TimeZoneInfo) this.cbTimezone.SelectedItem;
      using (App.TimeZoneViewerForm timeZoneInfoForm = new App.TimeZoneViewerForm())
      {
        timeZoneInfoForm.SelectedTimeZone = selectedItem;
        int num = (int) timeZoneInfoForm.ShowDialog((IWin32Window) this);
      }
    }

    /// <summary>
    /// Disposes the component container only when called from Dispose, not from the finalizer, then
    /// lets the base form release its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.container != null)
        this.container.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls, applies localized text and layout from the form's resources, and wires
    /// every event handler, including Load. The timeframe boxes, GenerateHst, FxtReadOnly,
    /// OverwriteExistingFiles and SuppressVolume start checked, while FilterDuplicateTicks and
    /// IncludeWeekendData start unchecked. AcceptButton routes Enter through btnOK_Click and its
    /// validation. CancelButton carries DialogResult.Cancel, so Escape closes the form without
    /// validation.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (ExportMt4DataForm));
      this.tabControl1 = new TabControl();
      this.tabPage1 = new TabPage();
      this.groupBox8 = new GroupBox();
      this.lblMt4ServerName = new Label();
      this.btnMt4ServerChange = new Button();
      this.btnSelectMt4Install = new Button();
      this.lblMt4InstallDir = new Label();
      this.label40 = new Label();
      this.label23 = new Label();
      this.btnExportFxtFolderSelect = new Button();
      this.txtExportDirFxt = new TextBox();
      this.label39 = new Label();
      this.btnExportHstFolderSelect = new Button();
      this.txtExportDirHst = new TextBox();
      this.label1 = new Label();
      this.groupBox7 = new GroupBox();
      this.btnShowTimeAdjustRules = new Button();
      this.lblDaylightSavingsSupport = new Label();
      this.label42 = new Label();
      this.cbTimezone = new ComboBox();
      this.label36 = new Label();
      this.groupBox3 = new GroupBox();
      this.cbIncludeWeekendData = new CheckBox();
      this.btnLast5Years = new Button();
      this.btnLast2Years = new Button();
      this.btnLast3m = new Button();
      this.btnLastMonth = new Button();
      this.btnLast6m = new Button();
      this.btnLastYear = new Button();
      this.label3 = new Label();
      this.label2 = new Label();
      this.dtTo = new DateTimePicker();
      this.dtFrom = new DateTimePicker();
      this.groupBox2 = new GroupBox();
      this.cbFileFormat = new ComboBox();
      this.label45 = new Label();
      this.cbSuppressVolume = new CheckBox();
      this.cbOverwriteExistingFiles = new CheckBox();
      this.cbFxtReadOnly = new CheckBox();
      this.cbFilterDuplicateTicks = new CheckBox();
      this.cbGenerateHst = new CheckBox();
      this.groupBox1 = new GroupBox();
      this.cbGenTimeframeWeekly = new CheckBox();
      this.cbGenTimeframeDaily = new CheckBox();
      this.cbGenTimeframeH4 = new CheckBox();
      this.cbGenTimeframeH1 = new CheckBox();
      this.cbGenTimeframeM30 = new CheckBox();
      this.cbGenTimeframeM15 = new CheckBox();
      this.cbGenTimeframeM5 = new CheckBox();
      this.cbGenTimeframeM1 = new CheckBox();
      this.tabPage2 = new TabPage();
      this.txtDescription = new TextBox();
      this.label38 = new Label();
      this.btnSettingsSaveAs = new Button();
      this.btnSettingsSaveDefault = new Button();
      this.btnLoadSettings = new Button();
      this.groupBox6 = new GroupBox();
      this.txtAccountMarginCurrency = new ComboBox();
      this.label44 = new Label();
      this.cbGTCPending = new CheckBox();
      this.txtAccountLeverage = new TextBox();
      this.label11 = new Label();
      this.txtAccountCommLots = new TextBox();
      this.label14 = new Label();
      this.txtAccountCommType = new TextBox();
      this.label13 = new Label();
      this.txtAccountBaseComm = new TextBox();
      this.label12 = new Label();
      this.txtAccountStopoutLevel = new TextBox();
      this.label10 = new Label();
      this.txtAccountStopoutMode = new TextBox();
      this.label9 = new Label();
      this.txtAccountFreeMarginMode = new TextBox();
      this.label8 = new Label();
      this.txtAccountServer = new TextBox();
      this.label7 = new Label();
      this.txtAccountCompany = new TextBox();
      this.label6 = new Label();
      this.groupBox4 = new GroupBox();
      this.txtMapSymbolTo = new TextBox();
      this.label41 = new Label();
      this.txtSymbolBaseCurr = new ComboBox();
      this.label21 = new Label();
      this.groupBox5 = new GroupBox();
      this.txtSymbolMarginDivider = new TextBox();
      this.label43 = new Label();
      this.lblSpreadPips = new Label();
      this.cbEmbedRealSpread = new CheckBox();
      this.txtSymbolMarginInit = new TextBox();
      this.label37 = new Label();
      this.txtSymbolFreezeLevel = new TextBox();
      this.label35 = new Label();
      this.txtSymbolMarginHedged = new TextBox();
      this.label34 = new Label();
      this.txtSymbolMarginMaint = new TextBox();
      this.label33 = new Label();
      this.txtSymbolMarginCalc = new TextBox();
      this.label32 = new Label();
      this.txtSymbolSwapRollover = new TextBox();
      this.label31 = new Label();
      this.txtSymbolSwapLong = new TextBox();
      this.label30 = new Label();
      this.txtSymbolSwapShort = new TextBox();
      this.label29 = new Label();
      this.txtSymbolSwapType = new TextBox();
      this.label28 = new Label();
      this.txtSymbolSwapEnable = new TextBox();
      this.label27 = new Label();
      this.txtSymbolProfitCalcMode = new TextBox();
      this.label26 = new Label();
      this.txtSymbolTickSize = new TextBox();
      this.label25 = new Label();
      this.txtSymbolTickValue = new TextBox();
      this.label24 = new Label();
      this.txtSymbolStopLevel = new TextBox();
      this.label22 = new Label();
      this.txtSymbolLotstep = new TextBox();
      this.label20 = new Label();
      this.txtSymbolMaxLot = new TextBox();
      this.label19 = new Label();
      this.txtSymbolMinLot = new TextBox();
      this.label18 = new Label();
      this.txtSymbolLotsize = new TextBox();
      this.label17 = new Label();
      this.txtSymbolPoint = new TextBox();
      this.label16 = new Label();
      this.txtSymbolDigits = new TextBox();
      this.label15 = new Label();
      this.txtSymbolSpread = new TextBox();
      this.label4 = new Label();
      this.cbSymbol = new ComboBox();
      this.label5 = new Label();
      this.tabPage3 = new TabPage();
      this.groupBox9 = new GroupBox();
      this.linkLblSearch = new LinkLabel();
      this.btnDeployMq4 = new Button();
      this.richTextBox2 = new RichTextBox();
      this.richTextBox1 = new RichTextBox();
      this.btnCancel = new Button();
      this.btnOK = new Button();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.groupBox8.SuspendLayout();
      this.groupBox7.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.groupBox6.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.groupBox5.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.groupBox9.SuspendLayout();
      this.SuspendLayout();
      componentResourceManager.ApplyResources((object) this.tabControl1, "tabControl1");
      this.tabControl1.Controls.Add((Control) this.tabPage1);
      this.tabControl1.Controls.Add((Control) this.tabPage2);
      this.tabControl1.Controls.Add((Control) this.tabPage3);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      componentResourceManager.ApplyResources((object) this.tabPage1, "tabPage1");
      this.tabPage1.Controls.Add((Control) this.groupBox8);
      this.tabPage1.Controls.Add((Control) this.groupBox7);
      this.tabPage1.Controls.Add((Control) this.groupBox3);
      this.tabPage1.Controls.Add((Control) this.groupBox2);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.groupBox8, "groupBox8");
      this.groupBox8.Controls.Add((Control) this.lblMt4ServerName);
      this.groupBox8.Controls.Add((Control) this.btnMt4ServerChange);
      this.groupBox8.Controls.Add((Control) this.btnSelectMt4Install);
      this.groupBox8.Controls.Add((Control) this.lblMt4InstallDir);
      this.groupBox8.Controls.Add((Control) this.label40);
      this.groupBox8.Controls.Add((Control) this.label23);
      this.groupBox8.Controls.Add((Control) this.btnExportFxtFolderSelect);
      this.groupBox8.Controls.Add((Control) this.txtExportDirFxt);
      this.groupBox8.Controls.Add((Control) this.label39);
      this.groupBox8.Controls.Add((Control) this.btnExportHstFolderSelect);
      this.groupBox8.Controls.Add((Control) this.txtExportDirHst);
      this.groupBox8.Controls.Add((Control) this.label1);
      this.groupBox8.Name = "groupBox8";
      this.groupBox8.TabStop = false;
      componentResourceManager.ApplyResources((object) this.lblMt4ServerName, "lblMt4ServerName");
      this.lblMt4ServerName.ForeColor = Color.Blue;
      this.lblMt4ServerName.Name = "lblMt4ServerName";
      componentResourceManager.ApplyResources((object) this.btnMt4ServerChange, "btnMt4ServerChange");
      this.btnMt4ServerChange.Name = "btnMt4ServerChange";
      this.btnMt4ServerChange.UseVisualStyleBackColor = true;
      this.btnMt4ServerChange.Click += new EventHandler(this.btnMt4ServerChange_Click);
      componentResourceManager.ApplyResources((object) this.btnSelectMt4Install, "btnSelectMt4Install");
      this.btnSelectMt4Install.Name = "btnSelectMt4Install";
      this.btnSelectMt4Install.UseVisualStyleBackColor = true;
      this.btnSelectMt4Install.Click += new EventHandler(this.btnSelectMt4Install_Click);
      componentResourceManager.ApplyResources((object) this.lblMt4InstallDir, "lblMt4InstallDir");
      this.lblMt4InstallDir.ForeColor = Color.Blue;
      this.lblMt4InstallDir.Name = "lblMt4InstallDir";
      componentResourceManager.ApplyResources((object) this.label40, "label40");
      this.label40.Name = "label40";
      componentResourceManager.ApplyResources((object) this.label23, "label23");
      this.label23.Name = "label23";
      componentResourceManager.ApplyResources((object) this.btnExportFxtFolderSelect, "btnExportFxtFolderSelect");
      this.btnExportFxtFolderSelect.Name = "btnExportFxtFolderSelect";
      this.btnExportFxtFolderSelect.UseVisualStyleBackColor = true;
      this.btnExportFxtFolderSelect.Click += new EventHandler(this.btnExportFxtFolderSelect_Click);
      componentResourceManager.ApplyResources((object) this.txtExportDirFxt, "txtExportDirFxt");
      this.txtExportDirFxt.Name = "txtExportDirFxt";
      componentResourceManager.ApplyResources((object) this.label39, "label39");
      this.label39.Name = "label39";
      componentResourceManager.ApplyResources((object) this.btnExportHstFolderSelect, "btnExportHstFolderSelect");
      this.btnExportHstFolderSelect.Name = "btnExportHstFolderSelect";
      this.btnExportHstFolderSelect.UseVisualStyleBackColor = true;
      this.btnExportHstFolderSelect.Click += new EventHandler(this.btnExportHstFolderSelect_Click);
      componentResourceManager.ApplyResources((object) this.txtExportDirHst, "txtExportDirHst");
      this.txtExportDirHst.Name = "txtExportDirHst";
      componentResourceManager.ApplyResources((object) this.label1, "label1");
      this.label1.Name = "label1";
      componentResourceManager.ApplyResources((object) this.groupBox7, "groupBox7");
      this.groupBox7.Controls.Add((Control) this.btnShowTimeAdjustRules);
      this.groupBox7.Controls.Add((Control) this.lblDaylightSavingsSupport);
      this.groupBox7.Controls.Add((Control) this.label42);
      this.groupBox7.Controls.Add((Control) this.cbTimezone);
      this.groupBox7.Controls.Add((Control) this.label36);
      this.groupBox7.Name = "groupBox7";
      this.groupBox7.TabStop = false;
      componentResourceManager.ApplyResources((object) this.btnShowTimeAdjustRules, "btnShowTimeAdjustRules");
      this.btnShowTimeAdjustRules.Name = "btnShowTimeAdjustRules";
      this.btnShowTimeAdjustRules.UseVisualStyleBackColor = true;
      this.btnShowTimeAdjustRules.Click += new EventHandler(this.btnShowTimeAdjustRules_Click);
      componentResourceManager.ApplyResources((object) this.lblDaylightSavingsSupport, "lblDaylightSavingsSupport");
      this.lblDaylightSavingsSupport.ForeColor = Color.Blue;
      this.lblDaylightSavingsSupport.Name = "lblDaylightSavingsSupport";
      componentResourceManager.ApplyResources((object) this.label42, "label42");
      this.label42.Name = "label42";
      componentResourceManager.ApplyResources((object) this.cbTimezone, "cbTimezone");
      this.cbTimezone.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbTimezone.FormattingEnabled = true;
      this.cbTimezone.Name = "cbTimezone";
      this.cbTimezone.SelectedValueChanged += new EventHandler(this.cbTimezone_SelectedValueChanged);
      componentResourceManager.ApplyResources((object) this.label36, "label36");
      this.label36.Name = "label36";
      componentResourceManager.ApplyResources((object) this.groupBox3, "groupBox3");
      this.groupBox3.Controls.Add((Control) this.cbIncludeWeekendData);
      this.groupBox3.Controls.Add((Control) this.btnLast5Years);
      this.groupBox3.Controls.Add((Control) this.btnLast2Years);
      this.groupBox3.Controls.Add((Control) this.btnLast3m);
      this.groupBox3.Controls.Add((Control) this.btnLastMonth);
      this.groupBox3.Controls.Add((Control) this.btnLast6m);
      this.groupBox3.Controls.Add((Control) this.btnLastYear);
      this.groupBox3.Controls.Add((Control) this.label3);
      this.groupBox3.Controls.Add((Control) this.label2);
      this.groupBox3.Controls.Add((Control) this.dtTo);
      this.groupBox3.Controls.Add((Control) this.dtFrom);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.TabStop = false;
      componentResourceManager.ApplyResources((object) this.cbIncludeWeekendData, "cbIncludeWeekendData");
      this.cbIncludeWeekendData.Name = "cbIncludeWeekendData";
      this.cbIncludeWeekendData.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.btnLast5Years, "btnLast5Years");
      this.btnLast5Years.Name = "btnLast5Years";
      this.btnLast5Years.UseVisualStyleBackColor = true;
      this.btnLast5Years.Click += new EventHandler(this.btnLast5Years_Click);
      componentResourceManager.ApplyResources((object) this.btnLast2Years, "btnLast2Years");
      this.btnLast2Years.Name = "btnLast2Years";
      this.btnLast2Years.UseVisualStyleBackColor = true;
      this.btnLast2Years.Click += new EventHandler(this.btnLast2Years_Click);
      componentResourceManager.ApplyResources((object) this.btnLast3m, "btnLast3m");
      this.btnLast3m.Name = "btnLast3m";
      this.btnLast3m.UseVisualStyleBackColor = true;
      this.btnLast3m.Click += new EventHandler(this.btnLast3m_Click);
      componentResourceManager.ApplyResources((object) this.btnLastMonth, "btnLastMonth");
      this.btnLastMonth.Name = "btnLastMonth";
      this.btnLastMonth.UseVisualStyleBackColor = true;
      this.btnLastMonth.Click += new EventHandler(this.btnLastMonth_Click);
      componentResourceManager.ApplyResources((object) this.btnLast6m, "btnLast6m");
      this.btnLast6m.Name = "btnLast6m";
      this.btnLast6m.UseVisualStyleBackColor = true;
      this.btnLast6m.Click += new EventHandler(this.btnLast6m_Click);
      componentResourceManager.ApplyResources((object) this.btnLastYear, "btnLastYear");
      this.btnLastYear.Name = "btnLastYear";
      this.btnLastYear.UseVisualStyleBackColor = true;
      this.btnLastYear.Click += new EventHandler(this.btnLastYear_Click);
      componentResourceManager.ApplyResources((object) this.label3, "label3");
      this.label3.Name = "label3";
      componentResourceManager.ApplyResources((object) this.label2, "label2");
      this.label2.Name = "label2";
      componentResourceManager.ApplyResources((object) this.dtTo, "dtTo");
      this.dtTo.Format = DateTimePickerFormat.Short;
      this.dtTo.Name = "dtTo";
      componentResourceManager.ApplyResources((object) this.dtFrom, "dtFrom");
      this.dtFrom.Format = DateTimePickerFormat.Short;
      this.dtFrom.Name = "dtFrom";
      componentResourceManager.ApplyResources((object) this.groupBox2, "groupBox2");
      this.groupBox2.Controls.Add((Control) this.cbFileFormat);
      this.groupBox2.Controls.Add((Control) this.label45);
      this.groupBox2.Controls.Add((Control) this.cbSuppressVolume);
      this.groupBox2.Controls.Add((Control) this.cbOverwriteExistingFiles);
      this.groupBox2.Controls.Add((Control) this.cbFxtReadOnly);
      this.groupBox2.Controls.Add((Control) this.cbFilterDuplicateTicks);
      this.groupBox2.Controls.Add((Control) this.cbGenerateHst);
      this.groupBox2.Controls.Add((Control) this.groupBox1);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      componentResourceManager.ApplyResources((object) this.cbFileFormat, "cbFileFormat");
      this.cbFileFormat.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbFileFormat.FormattingEnabled = true;
      this.cbFileFormat.Name = "cbFileFormat";
      componentResourceManager.ApplyResources((object) this.label45, "label45");
      this.label45.Name = "label45";
      componentResourceManager.ApplyResources((object) this.cbSuppressVolume, "cbSuppressVolume");
      this.cbSuppressVolume.Checked = true;
      this.cbSuppressVolume.CheckState = CheckState.Checked;
      this.cbSuppressVolume.Name = "cbSuppressVolume";
      this.cbSuppressVolume.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.cbOverwriteExistingFiles, "cbOverwriteExistingFiles");
      this.cbOverwriteExistingFiles.Checked = true;
      this.cbOverwriteExistingFiles.CheckState = CheckState.Checked;
      this.cbOverwriteExistingFiles.Name = "cbOverwriteExistingFiles";
      this.cbOverwriteExistingFiles.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.cbFxtReadOnly, "cbFxtReadOnly");
      this.cbFxtReadOnly.Checked = true;
      this.cbFxtReadOnly.CheckState = CheckState.Checked;
      this.cbFxtReadOnly.Name = "cbFxtReadOnly";
      this.cbFxtReadOnly.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.cbFilterDuplicateTicks, "cbFilterDuplicateTicks");
      this.cbFilterDuplicateTicks.Name = "cbFilterDuplicateTicks";
      this.cbFilterDuplicateTicks.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.cbGenerateHst, "cbGenerateHst");
      this.cbGenerateHst.Checked = true;
      this.cbGenerateHst.CheckState = CheckState.Checked;
      this.cbGenerateHst.Name = "cbGenerateHst";
      this.cbGenerateHst.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.groupBox1, "groupBox1");
      this.groupBox1.Controls.Add((Control) this.cbGenTimeframeWeekly);
      this.groupBox1.Controls.Add((Control) this.cbGenTimeframeDaily);
      this.groupBox1.Controls.Add((Control) this.cbGenTimeframeH4);
      this.groupBox1.Controls.Add((Control) this.cbGenTimeframeH1);
      this.groupBox1.Controls.Add((Control) this.cbGenTimeframeM30);
      this.groupBox1.Controls.Add((Control) this.cbGenTimeframeM15);
      this.groupBox1.Controls.Add((Control) this.cbGenTimeframeM5);
      this.groupBox1.Controls.Add((Control) this.cbGenTimeframeM1);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      componentResourceManager.ApplyResources((object) this.cbGenTimeframeWeekly, "cbGenTimeframeWeekly");
      this.cbGenTimeframeWeekly.Checked = true;
      this.cbGenTimeframeWeekly.CheckState = CheckState.Checked;
      this.cbGenTimeframeWeekly.Name = "cbGenTimeframeWeekly";
      this.cbGenTimeframeWeekly.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.cbGenTimeframeDaily, "cbGenTimeframeDaily");
      this.cbGenTimeframeDaily.Checked = true;
      this.cbGenTimeframeDaily.CheckState = CheckState.Checked;
      this.cbGenTimeframeDaily.Name = "cbGenTimeframeDaily";
      this.cbGenTimeframeDaily.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.cbGenTimeframeH4, "cbGenTimeframeH4");
      this.cbGenTimeframeH4.Checked = true;
      this.cbGenTimeframeH4.CheckState = CheckState.Checked;
      this.cbGenTimeframeH4.Name = "cbGenTimeframeH4";
      this.cbGenTimeframeH4.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.cbGenTimeframeH1, "cbGenTimeframeH1");
      this.cbGenTimeframeH1.Checked = true;
      this.cbGenTimeframeH1.CheckState = CheckState.Checked;
      this.cbGenTimeframeH1.Name = "cbGenTimeframeH1";
      this.cbGenTimeframeH1.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.cbGenTimeframeM30, "cbGenTimeframeM30");
      this.cbGenTimeframeM30.Checked = true;
      this.cbGenTimeframeM30.CheckState = CheckState.Checked;
      this.cbGenTimeframeM30.Name = "cbGenTimeframeM30";
      this.cbGenTimeframeM30.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.cbGenTimeframeM15, "cbGenTimeframeM15");
      this.cbGenTimeframeM15.Checked = true;
      this.cbGenTimeframeM15.CheckState = CheckState.Checked;
      this.cbGenTimeframeM15.Name = "cbGenTimeframeM15";
      this.cbGenTimeframeM15.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.cbGenTimeframeM5, "cbGenTimeframeM5");
      this.cbGenTimeframeM5.Checked = true;
      this.cbGenTimeframeM5.CheckState = CheckState.Checked;
      this.cbGenTimeframeM5.Name = "cbGenTimeframeM5";
      this.cbGenTimeframeM5.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.cbGenTimeframeM1, "cbGenTimeframeM1");
      this.cbGenTimeframeM1.Checked = true;
      this.cbGenTimeframeM1.CheckState = CheckState.Checked;
      this.cbGenTimeframeM1.Name = "cbGenTimeframeM1";
      this.cbGenTimeframeM1.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.tabPage2, "tabPage2");
      this.tabPage2.Controls.Add((Control) this.txtDescription);
      this.tabPage2.Controls.Add((Control) this.label38);
      this.tabPage2.Controls.Add((Control) this.btnSettingsSaveAs);
      this.tabPage2.Controls.Add((Control) this.btnSettingsSaveDefault);
      this.tabPage2.Controls.Add((Control) this.btnLoadSettings);
      this.tabPage2.Controls.Add((Control) this.groupBox6);
      this.tabPage2.Controls.Add((Control) this.groupBox4);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.txtDescription, "txtDescription");
      this.txtDescription.Name = "txtDescription";
      componentResourceManager.ApplyResources((object) this.label38, "label38");
      this.label38.Name = "label38";
      componentResourceManager.ApplyResources((object) this.btnSettingsSaveAs, "btnSettingsSaveAs");
      this.btnSettingsSaveAs.Name = "btnSettingsSaveAs";
      this.btnSettingsSaveAs.UseVisualStyleBackColor = true;
      this.btnSettingsSaveAs.Click += new EventHandler(this.btnSettingsSaveAs_Click);
      componentResourceManager.ApplyResources((object) this.btnSettingsSaveDefault, "btnSettingsSaveDefault");
      this.btnSettingsSaveDefault.Name = "btnSettingsSaveDefault";
      this.btnSettingsSaveDefault.UseVisualStyleBackColor = true;
      this.btnSettingsSaveDefault.Click += new EventHandler(this.btnSettingsSaveDefault_Click);
      componentResourceManager.ApplyResources((object) this.btnLoadSettings, "btnLoadSettings");
      this.btnLoadSettings.Name = "btnLoadSettings";
      this.btnLoadSettings.UseVisualStyleBackColor = true;
      this.btnLoadSettings.Click += new EventHandler(this.btnLoadSettings_Click);
      componentResourceManager.ApplyResources((object) this.groupBox6, "groupBox6");
      this.groupBox6.Controls.Add((Control) this.txtAccountMarginCurrency);
      this.groupBox6.Controls.Add((Control) this.label44);
      this.groupBox6.Controls.Add((Control) this.cbGTCPending);
      this.groupBox6.Controls.Add((Control) this.txtAccountLeverage);
      this.groupBox6.Controls.Add((Control) this.label11);
      this.groupBox6.Controls.Add((Control) this.txtAccountCommLots);
      this.groupBox6.Controls.Add((Control) this.label14);
      this.groupBox6.Controls.Add((Control) this.txtAccountCommType);
      this.groupBox6.Controls.Add((Control) this.label13);
      this.groupBox6.Controls.Add((Control) this.txtAccountBaseComm);
      this.groupBox6.Controls.Add((Control) this.label12);
      this.groupBox6.Controls.Add((Control) this.txtAccountStopoutLevel);
      this.groupBox6.Controls.Add((Control) this.label10);
      this.groupBox6.Controls.Add((Control) this.txtAccountStopoutMode);
      this.groupBox6.Controls.Add((Control) this.label9);
      this.groupBox6.Controls.Add((Control) this.txtAccountFreeMarginMode);
      this.groupBox6.Controls.Add((Control) this.label8);
      this.groupBox6.Controls.Add((Control) this.txtAccountServer);
      this.groupBox6.Controls.Add((Control) this.label7);
      this.groupBox6.Controls.Add((Control) this.txtAccountCompany);
      this.groupBox6.Controls.Add((Control) this.label6);
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.TabStop = false;
      componentResourceManager.ApplyResources((object) this.txtAccountMarginCurrency, "txtAccountMarginCurrency");
      this.txtAccountMarginCurrency.FormattingEnabled = true;
      this.txtAccountMarginCurrency.Items.AddRange(new object[5]
      {
        (object) componentResourceManager.GetString("txtAccountMarginCurrency.Items"),
        (object) componentResourceManager.GetString("txtAccountMarginCurrency.Items1"),
        (object) componentResourceManager.GetString("txtAccountMarginCurrency.Items2"),
        (object) componentResourceManager.GetString("txtAccountMarginCurrency.Items3"),
        (object) componentResourceManager.GetString("txtAccountMarginCurrency.Items4")
      });
      this.txtAccountMarginCurrency.Name = "txtAccountMarginCurrency";
      componentResourceManager.ApplyResources((object) this.label44, "label44");
      this.label44.Name = "label44";
      componentResourceManager.ApplyResources((object) this.cbGTCPending, "cbGTCPending");
      this.cbGTCPending.Name = "cbGTCPending";
      this.cbGTCPending.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.txtAccountLeverage, "txtAccountLeverage");
      this.txtAccountLeverage.Name = "txtAccountLeverage";
      componentResourceManager.ApplyResources((object) this.label11, "label11");
      this.label11.Name = "label11";
      componentResourceManager.ApplyResources((object) this.txtAccountCommLots, "txtAccountCommLots");
      this.txtAccountCommLots.Name = "txtAccountCommLots";
      componentResourceManager.ApplyResources((object) this.label14, "label14");
      this.label14.Name = "label14";
      componentResourceManager.ApplyResources((object) this.txtAccountCommType, "txtAccountCommType");
      this.txtAccountCommType.Name = "txtAccountCommType";
      componentResourceManager.ApplyResources((object) this.label13, "label13");
      this.label13.Name = "label13";
      componentResourceManager.ApplyResources((object) this.txtAccountBaseComm, "txtAccountBaseComm");
      this.txtAccountBaseComm.Name = "txtAccountBaseComm";
      componentResourceManager.ApplyResources((object) this.label12, "label12");
      this.label12.Name = "label12";
      componentResourceManager.ApplyResources((object) this.txtAccountStopoutLevel, "txtAccountStopoutLevel");
      this.txtAccountStopoutLevel.Name = "txtAccountStopoutLevel";
      componentResourceManager.ApplyResources((object) this.label10, "label10");
      this.label10.Name = "label10";
      componentResourceManager.ApplyResources((object) this.txtAccountStopoutMode, "txtAccountStopoutMode");
      this.txtAccountStopoutMode.Name = "txtAccountStopoutMode";
      componentResourceManager.ApplyResources((object) this.label9, "label9");
      this.label9.Name = "label9";
      componentResourceManager.ApplyResources((object) this.txtAccountFreeMarginMode, "txtAccountFreeMarginMode");
      this.txtAccountFreeMarginMode.Name = "txtAccountFreeMarginMode";
      componentResourceManager.ApplyResources((object) this.label8, "label8");
      this.label8.Name = "label8";
      componentResourceManager.ApplyResources((object) this.txtAccountServer, "txtAccountServer");
      this.txtAccountServer.Name = "txtAccountServer";
      componentResourceManager.ApplyResources((object) this.label7, "label7");
      this.label7.Name = "label7";
      componentResourceManager.ApplyResources((object) this.txtAccountCompany, "txtAccountCompany");
      this.txtAccountCompany.Name = "txtAccountCompany";
      componentResourceManager.ApplyResources((object) this.label6, "label6");
      this.label6.Name = "label6";
      componentResourceManager.ApplyResources((object) this.groupBox4, "groupBox4");
      this.groupBox4.Controls.Add((Control) this.txtMapSymbolTo);
      this.groupBox4.Controls.Add((Control) this.label41);
      this.groupBox4.Controls.Add((Control) this.txtSymbolBaseCurr);
      this.groupBox4.Controls.Add((Control) this.label21);
      this.groupBox4.Controls.Add((Control) this.groupBox5);
      this.groupBox4.Controls.Add((Control) this.cbSymbol);
      this.groupBox4.Controls.Add((Control) this.label5);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.TabStop = false;
      componentResourceManager.ApplyResources((object) this.txtMapSymbolTo, "txtMapSymbolTo");
      this.txtMapSymbolTo.Name = "txtMapSymbolTo";
      componentResourceManager.ApplyResources((object) this.label41, "label41");
      this.label41.Name = "label41";
      componentResourceManager.ApplyResources((object) this.txtSymbolBaseCurr, "txtSymbolBaseCurr");
      this.txtSymbolBaseCurr.FormattingEnabled = true;
      this.txtSymbolBaseCurr.Items.AddRange(new object[5]
      {
        (object) componentResourceManager.GetString("txtSymbolBaseCurr.Items"),
        (object) componentResourceManager.GetString("txtSymbolBaseCurr.Items1"),
        (object) componentResourceManager.GetString("txtSymbolBaseCurr.Items2"),
        (object) componentResourceManager.GetString("txtSymbolBaseCurr.Items3"),
        (object) componentResourceManager.GetString("txtSymbolBaseCurr.Items4")
      });
      this.txtSymbolBaseCurr.Name = "txtSymbolBaseCurr";
      componentResourceManager.ApplyResources((object) this.label21, "label21");
      this.label21.Name = "label21";
      componentResourceManager.ApplyResources((object) this.groupBox5, "groupBox5");
      this.groupBox5.Controls.Add((Control) this.txtSymbolMarginDivider);
      this.groupBox5.Controls.Add((Control) this.label43);
      this.groupBox5.Controls.Add((Control) this.lblSpreadPips);
      this.groupBox5.Controls.Add((Control) this.cbEmbedRealSpread);
      this.groupBox5.Controls.Add((Control) this.txtSymbolMarginInit);
      this.groupBox5.Controls.Add((Control) this.label37);
      this.groupBox5.Controls.Add((Control) this.txtSymbolFreezeLevel);
      this.groupBox5.Controls.Add((Control) this.label35);
      this.groupBox5.Controls.Add((Control) this.txtSymbolMarginHedged);
      this.groupBox5.Controls.Add((Control) this.label34);
      this.groupBox5.Controls.Add((Control) this.txtSymbolMarginMaint);
      this.groupBox5.Controls.Add((Control) this.label33);
      this.groupBox5.Controls.Add((Control) this.txtSymbolMarginCalc);
      this.groupBox5.Controls.Add((Control) this.label32);
      this.groupBox5.Controls.Add((Control) this.txtSymbolSwapRollover);
      this.groupBox5.Controls.Add((Control) this.label31);
      this.groupBox5.Controls.Add((Control) this.txtSymbolSwapLong);
      this.groupBox5.Controls.Add((Control) this.label30);
      this.groupBox5.Controls.Add((Control) this.txtSymbolSwapShort);
      this.groupBox5.Controls.Add((Control) this.label29);
      this.groupBox5.Controls.Add((Control) this.txtSymbolSwapType);
      this.groupBox5.Controls.Add((Control) this.label28);
      this.groupBox5.Controls.Add((Control) this.txtSymbolSwapEnable);
      this.groupBox5.Controls.Add((Control) this.label27);
      this.groupBox5.Controls.Add((Control) this.txtSymbolProfitCalcMode);
      this.groupBox5.Controls.Add((Control) this.label26);
      this.groupBox5.Controls.Add((Control) this.txtSymbolTickSize);
      this.groupBox5.Controls.Add((Control) this.label25);
      this.groupBox5.Controls.Add((Control) this.txtSymbolTickValue);
      this.groupBox5.Controls.Add((Control) this.label24);
      this.groupBox5.Controls.Add((Control) this.txtSymbolStopLevel);
      this.groupBox5.Controls.Add((Control) this.label22);
      this.groupBox5.Controls.Add((Control) this.txtSymbolLotstep);
      this.groupBox5.Controls.Add((Control) this.label20);
      this.groupBox5.Controls.Add((Control) this.txtSymbolMaxLot);
      this.groupBox5.Controls.Add((Control) this.label19);
      this.groupBox5.Controls.Add((Control) this.txtSymbolMinLot);
      this.groupBox5.Controls.Add((Control) this.label18);
      this.groupBox5.Controls.Add((Control) this.txtSymbolLotsize);
      this.groupBox5.Controls.Add((Control) this.label17);
      this.groupBox5.Controls.Add((Control) this.txtSymbolPoint);
      this.groupBox5.Controls.Add((Control) this.label16);
      this.groupBox5.Controls.Add((Control) this.txtSymbolDigits);
      this.groupBox5.Controls.Add((Control) this.label15);
      this.groupBox5.Controls.Add((Control) this.txtSymbolSpread);
      this.groupBox5.Controls.Add((Control) this.label4);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.TabStop = false;
      componentResourceManager.ApplyResources((object) this.txtSymbolMarginDivider, "txtSymbolMarginDivider");
      this.txtSymbolMarginDivider.Name = "txtSymbolMarginDivider";
      componentResourceManager.ApplyResources((object) this.label43, "label43");
      this.label43.Name = "label43";
      componentResourceManager.ApplyResources((object) this.lblSpreadPips, "lblSpreadPips");
      this.lblSpreadPips.ForeColor = Color.Blue;
      this.lblSpreadPips.Name = "lblSpreadPips";
      componentResourceManager.ApplyResources((object) this.cbEmbedRealSpread, "cbEmbedRealSpread");
      this.cbEmbedRealSpread.Name = "cbEmbedRealSpread";
      this.cbEmbedRealSpread.UseVisualStyleBackColor = true;
      this.cbEmbedRealSpread.CheckedChanged += new EventHandler(this.cbEmbedRealSpread_CheckedChanged);
      componentResourceManager.ApplyResources((object) this.txtSymbolMarginInit, "txtSymbolMarginInit");
      this.txtSymbolMarginInit.Name = "txtSymbolMarginInit";
      componentResourceManager.ApplyResources((object) this.label37, "label37");
      this.label37.Name = "label37";
      componentResourceManager.ApplyResources((object) this.txtSymbolFreezeLevel, "txtSymbolFreezeLevel");
      this.txtSymbolFreezeLevel.Name = "txtSymbolFreezeLevel";
      componentResourceManager.ApplyResources((object) this.label35, "label35");
      this.label35.Name = "label35";
      componentResourceManager.ApplyResources((object) this.txtSymbolMarginHedged, "txtSymbolMarginHedged");
      this.txtSymbolMarginHedged.Name = "txtSymbolMarginHedged";
      componentResourceManager.ApplyResources((object) this.label34, "label34");
      this.label34.Name = "label34";
      componentResourceManager.ApplyResources((object) this.txtSymbolMarginMaint, "txtSymbolMarginMaint");
      this.txtSymbolMarginMaint.Name = "txtSymbolMarginMaint";
      componentResourceManager.ApplyResources((object) this.label33, "label33");
      this.label33.Name = "label33";
      componentResourceManager.ApplyResources((object) this.txtSymbolMarginCalc, "txtSymbolMarginCalc");
      this.txtSymbolMarginCalc.Name = "txtSymbolMarginCalc";
      componentResourceManager.ApplyResources((object) this.label32, "label32");
      this.label32.Name = "label32";
      componentResourceManager.ApplyResources((object) this.txtSymbolSwapRollover, "txtSymbolSwapRollover");
      this.txtSymbolSwapRollover.Name = "txtSymbolSwapRollover";
      componentResourceManager.ApplyResources((object) this.label31, "label31");
      this.label31.Name = "label31";
      componentResourceManager.ApplyResources((object) this.txtSymbolSwapLong, "txtSymbolSwapLong");
      this.txtSymbolSwapLong.Name = "txtSymbolSwapLong";
      componentResourceManager.ApplyResources((object) this.label30, "label30");
      this.label30.Name = "label30";
      componentResourceManager.ApplyResources((object) this.txtSymbolSwapShort, "txtSymbolSwapShort");
      this.txtSymbolSwapShort.Name = "txtSymbolSwapShort";
      componentResourceManager.ApplyResources((object) this.label29, "label29");
      this.label29.Name = "label29";
      componentResourceManager.ApplyResources((object) this.txtSymbolSwapType, "txtSymbolSwapType");
      this.txtSymbolSwapType.Name = "txtSymbolSwapType";
      componentResourceManager.ApplyResources((object) this.label28, "label28");
      this.label28.Name = "label28";
      componentResourceManager.ApplyResources((object) this.txtSymbolSwapEnable, "txtSymbolSwapEnable");
      this.txtSymbolSwapEnable.Name = "txtSymbolSwapEnable";
      componentResourceManager.ApplyResources((object) this.label27, "label27");
      this.label27.Name = "label27";
      componentResourceManager.ApplyResources((object) this.txtSymbolProfitCalcMode, "txtSymbolProfitCalcMode");
      this.txtSymbolProfitCalcMode.Name = "txtSymbolProfitCalcMode";
      componentResourceManager.ApplyResources((object) this.label26, "label26");
      this.label26.Name = "label26";
      componentResourceManager.ApplyResources((object) this.txtSymbolTickSize, "txtSymbolTickSize");
      this.txtSymbolTickSize.Name = "txtSymbolTickSize";
      componentResourceManager.ApplyResources((object) this.label25, "label25");
      this.label25.Name = "label25";
      componentResourceManager.ApplyResources((object) this.txtSymbolTickValue, "txtSymbolTickValue");
      this.txtSymbolTickValue.Name = "txtSymbolTickValue";
      componentResourceManager.ApplyResources((object) this.label24, "label24");
      this.label24.Name = "label24";
      componentResourceManager.ApplyResources((object) this.txtSymbolStopLevel, "txtSymbolStopLevel");
      this.txtSymbolStopLevel.Name = "txtSymbolStopLevel";
      componentResourceManager.ApplyResources((object) this.label22, "label22");
      this.label22.Name = "label22";
      componentResourceManager.ApplyResources((object) this.txtSymbolLotstep, "txtSymbolLotstep");
      this.txtSymbolLotstep.Name = "txtSymbolLotstep";
      componentResourceManager.ApplyResources((object) this.label20, "label20");
      this.label20.Name = "label20";
      componentResourceManager.ApplyResources((object) this.txtSymbolMaxLot, "txtSymbolMaxLot");
      this.txtSymbolMaxLot.Name = "txtSymbolMaxLot";
      componentResourceManager.ApplyResources((object) this.label19, "label19");
      this.label19.Name = "label19";
      componentResourceManager.ApplyResources((object) this.txtSymbolMinLot, "txtSymbolMinLot");
      this.txtSymbolMinLot.Name = "txtSymbolMinLot";
      componentResourceManager.ApplyResources((object) this.label18, "label18");
      this.label18.Name = "label18";
      componentResourceManager.ApplyResources((object) this.txtSymbolLotsize, "txtSymbolLotsize");
      this.txtSymbolLotsize.Name = "txtSymbolLotsize";
      componentResourceManager.ApplyResources((object) this.label17, "label17");
      this.label17.Name = "label17";
      componentResourceManager.ApplyResources((object) this.txtSymbolPoint, "txtSymbolPoint");
      this.txtSymbolPoint.Name = "txtSymbolPoint";
      componentResourceManager.ApplyResources((object) this.label16, "label16");
      this.label16.Name = "label16";
      componentResourceManager.ApplyResources((object) this.txtSymbolDigits, "txtSymbolDigits");
      this.txtSymbolDigits.Name = "txtSymbolDigits";
      this.txtSymbolDigits.TextChanged += new EventHandler(this.txtSymbolDigits_TextChanged);
      componentResourceManager.ApplyResources((object) this.label15, "label15");
      this.label15.Name = "label15";
      componentResourceManager.ApplyResources((object) this.txtSymbolSpread, "txtSymbolSpread");
      this.txtSymbolSpread.Name = "txtSymbolSpread";
      this.txtSymbolSpread.TextChanged += new EventHandler(this.txtSymbolSpread_TextChanged);
      componentResourceManager.ApplyResources((object) this.label4, "label4");
      this.label4.Name = "label4";
      componentResourceManager.ApplyResources((object) this.cbSymbol, "cbSymbol");
      this.cbSymbol.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbSymbol.FormattingEnabled = true;
      this.cbSymbol.Name = "cbSymbol";
      this.cbSymbol.SelectedIndexChanged += new EventHandler(this.cbSymbol_SelectedIndexChanged);
      componentResourceManager.ApplyResources((object) this.label5, "label5");
      this.label5.Name = "label5";
      componentResourceManager.ApplyResources((object) this.tabPage3, "tabPage3");
      this.tabPage3.Controls.Add((Control) this.groupBox9);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.groupBox9, "groupBox9");
      this.groupBox9.Controls.Add((Control) this.linkLblSearch);
      this.groupBox9.Controls.Add((Control) this.btnDeployMq4);
      this.groupBox9.Controls.Add((Control) this.richTextBox2);
      this.groupBox9.Controls.Add((Control) this.richTextBox1);
      this.groupBox9.Name = "groupBox9";
      this.groupBox9.TabStop = false;
      componentResourceManager.ApplyResources((object) this.linkLblSearch, "linkLblSearch");
      this.linkLblSearch.Name = "linkLblSearch";
      this.linkLblSearch.TabStop = true;
      this.linkLblSearch.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLblSearch_LinkClicked);
      componentResourceManager.ApplyResources((object) this.btnDeployMq4, "btnDeployMq4");
      this.btnDeployMq4.Name = "btnDeployMq4";
      this.btnDeployMq4.UseVisualStyleBackColor = true;
      this.btnDeployMq4.Click += new EventHandler(this.btnDeployMq4_Click);
      componentResourceManager.ApplyResources((object) this.richTextBox2, "richTextBox2");
      this.richTextBox2.BackColor = SystemColors.ControlLight;
      this.richTextBox2.BorderStyle = BorderStyle.None;
      this.richTextBox2.Name = "richTextBox2";
      this.richTextBox2.ReadOnly = true;
      componentResourceManager.ApplyResources((object) this.richTextBox1, "richTextBox1");
      this.richTextBox1.BackColor = SystemColors.ControlLight;
      this.richTextBox1.BorderStyle = BorderStyle.None;
      this.richTextBox1.Name = "richTextBox1";
      this.richTextBox1.ReadOnly = true;
      componentResourceManager.ApplyResources((object) this.btnCancel, "btnCancel");
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.btnOK, "btnOK");
      this.btnOK.Name = "btnOK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      this.AcceptButton = (IButtonControl) this.btnOK;
      componentResourceManager.ApplyResources((object) this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = (IButtonControl) this.btnCancel;
      this.Controls.Add((Control) this.btnCancel);
      this.Controls.Add((Control) this.btnOK);
      this.Controls.Add((Control) this.tabControl1);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.Name = "ExportMt4DataForm";
      this.ShowInTaskbar = false;
      this.Load += new EventHandler(this.ExportMt4DataForm_Load);
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.groupBox8.ResumeLayout(false);
      this.groupBox8.PerformLayout();
      this.groupBox7.ResumeLayout(false);
      this.groupBox7.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.tabPage2.ResumeLayout(false);
      this.tabPage2.PerformLayout();
      this.groupBox6.ResumeLayout(false);
      this.groupBox6.PerformLayout();
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      this.tabPage3.ResumeLayout(false);
      this.groupBox9.ResumeLayout(false);
      this.groupBox9.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
