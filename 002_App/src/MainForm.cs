/*
 * Main window of a desktop tool that lists symbols, downloads their tick history into a local
 * store and exports it through HistoryExporter or TickBarExporter. MainForm_Load loads the
 * per-user configuration, which is seeded from a machine-wide copy on first run, then loads remote
 * app info and banners and asks for the disclaimer. Once the disclaimer is accepted it fills
 * lvSymbols from Symbols.GetAll, reading each symbol's dates from the store's year, month and day
 * folders. Each download or export runs on its own Thread with its own TickDataCache, and the
 * row's Tag, a SymbolDownloadState, is the state the UI and that worker share. Worker events come
 * back through Invoke to update the status column, the log and which commands are enabled. The
 * static configRecord and appInfo are read by both instance methods and static helpers.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Beldelix;
using Beldelix.DataExport.Mt4;
using Beldelix.Tracking;
using Beldelix.Model;

namespace App
{
    /// <summary>
    /// Ties the designer-built controls to startup, download, export, licensing and log handling;
    /// the rows of lvSymbols carry the per-symbol state every command reads.
    /// </summary>
    internal sealed class MainForm : Form
    {
        /// <summary>
        /// Section names that OpenConfiguration looks up in the mapped config file. If a name is
        /// renamed, an existing file's section is no longer found, so a fresh default section is
        /// added and saved in its place.
        /// </summary>
        private const string DukascopySettingsSection = "DukascopySettings";
        private const string GeneralSettingsSection = "GeneralSettings";
        private const string Mt4SettingsSection = "Mt4Settings";
        private const string FileExportSettingsSection = "FileExportSettings";
        /// <summary>
        /// LoadAppInfo joins this with AppInfoPage as "{0}/{1}", giving the address WebsiteUrl +
        /// "/app_info".
        /// </summary>
        private const string WebsiteUrl = "http://www.beldelix.example";
        private const string AppInfoPage = "app_info";
        private const string HelpUrl = "http://www.beldelix.example/help/beldelixlite";
        /// <summary>
        /// Sub-item indexes of the earliest date, last date and status columns in an lvSymbols row.
        /// The code below indexes SubItems[3], [4] and [5] directly, with literals of the same
        /// values.
        /// </summary>
        private const int EarliestDateColumn = 3;
        private const int LastDateColumn = 4;
        private const int StatusColumn = 5;
        /// <summary>
        /// Widths that the Status and Message columns leave for the other columns. MainForm_Load
        /// and MainForm_Resize subtract 300 and 150 from the list widths.
        /// </summary>
        private const int LogColumnMargin = 150;
        private const int SymbolColumnMargin = 300;
        private const string SymbolColumnKey = "Symbol";
        private const string NameColumnKey = "Name";
        private const string CategoryColumnKey = "Catergory";
        private const string FirstDateColumnKey = "FirstDate";
        private const string LastDateColumnKey = "LastDate";
        private const string StatusColumnKey = "Status";
        private const string TimeColumnKey = "Time";
        private const string MessageColumnKey = "Message";
        /// <summary>
        /// Comparer installed on lvSymbols in MainForm_Load. lvSymbols_ColumnClick changes its
        /// SortColumn and Order and then calls Sort.
        /// </summary>
        private ListViewItemSorter symbolSorter;
        /// <summary>
        /// Static so that the static CreateDataRequester can read the proxy and store settings.
        /// LoadConfiguration fills its sections, and SettingsForm, ExportFileDataForm and
        /// Mt4DataEditor are handed the same object or one of its sections.
        /// </summary>
        private static AppConfig configRecord = new AppConfig();
        /// <summary>
        /// Remote app info filled by LoadAppInfo. It supplies the banners, the version limits, the
        /// list of rejected license codes, the license-banner expiry and several URLs.
        /// </summary>
        private static BannerConfig appInfo = new BannerConfig();
        /// <summary>
        /// Set by SetFriendStatus once the like-button page has loaded. Public and static, so it
        /// can be read without a MainForm reference.
        /// </summary>
        public static bool IsFriend = false;
        /// <summary>
        /// Per-user configuration. It is passed as the out argument when OpenConfiguration opens
        /// the per-user file, so it is set as soon as that file opens, and the SaveConfiguration
        /// calls made inside OpenConfiguration already save it. SaveConfiguration does nothing
        /// while it is null.
        /// </summary>
        private Configuration configuration = null;
        /// <summary>
        /// Makes MainForm_Shown run the version checks on the first Shown event only.
        /// </summary>
        private bool shownOnce = false;
        /// <summary>
        /// Launcher created by the last LaunchMetatrader call; each launch replaces it.
        /// </summary>
        private Mt4PatchRunner mt4Launcher = null;
        private StatusStrip statusStrip1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuHelp;
        private ToolStripMenuItem mnuHelpAbout;
        private ToolStrip toolStrip1;
        private ImageList imagesDataSource;
        private ImageList imagesListView;
        private ToolStripMenuItem mnuFileSettings;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripButton tbToolsSettings;
        private ImageList imagesMenu;
        private ToolStripButton tbToolsDownload;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tbToolsExportMt4;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem mnuToolDownload;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem mnuToolExportMt4;
        private SplitContainer splitContainer1;
        private GroupBox groupBox1;
        private SplitContainer splitContainer2;
        private TreeView tvDatabase;
        private ListView lvSymbols;
        private GroupBox groupBox2;
        private ListView lvLog;
        private ContextMenuStrip contextMnuSymbols;
        private ToolStripMenuItem contextMnuDownload;
        private ToolStripMenuItem contextMnuExportToMt4;
        private ContextMenuStrip contextMenuLog;
        private ToolStripMenuItem contextMnuLogClear;
        private ToolStripMenuItem contextMnuHaltProcessing;
        private ToolStripButton tbToolsHaltProcessing;
        private ToolStripMenuItem mnuToolExportFile;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tbToolsExportFile;
        private ToolStripMenuItem contextMnuExportToFile;
        private ToolStripMenuItem mnuToolShowChart;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tbToolsShowChart;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem contextMnuShowChart;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem mnuToolShowData;
        private ToolStripButton tbToolsShowData;
        private ToolStripMenuItem contextMnuShowData;
        private ToolStripMenuItem mnuHelpCheckForUpdates;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem mnuToolLaunchMt4;
        private ToolStripMenuItem mnuHelpHelp;
        private ToolStripButton tbToolsLaunchMetatrader;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private WebBrowser webBrowser1;
        private ToolStripMenuItem contextMnuLogCopy;
        private ToolStripMenuItem contextMnuLogCopyAll;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem mnuToolMt4DataEditor;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton tbToolsMt4DataEditor;
        private Button btnFriendOfBeldelix;
        private ImageList imagesFriend;
        private BannerControl bannerControl1;
        private Button btnDonate;
        private ToolStripMenuItem mnuHelpLicenseCode;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton btnLicense;
        /// <summary>
        /// Predicate for List.Exists in CheckInvalidLicense. It is created on first use and kept
        /// for all later calls, including those from other instances.
        /// </summary>
        private static Predicate<string> invalidKeyPredicate;
        /// <summary>
        /// Stays true until the launch notice has been accepted once. Pressing Cancel leaves it
        /// true, so the notice appears again on the next launch.
        /// </summary>
        private bool showLaunchDisclaimer = true;
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls. Configuration, list columns and rows are set up later, in
        /// MainForm_Load.
        /// </summary>
        public MainForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sends the stop request to GoogleTracking before the form closes.
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            GoogleTracking.SendRequestAppStop();
            base.Close();
        }

        /// <summary>
        /// Scans the immediate subfolders of path and keeps the names of those with the largest and
        /// smallest integer value. For example, subfolders "2010", "2012" and "tmp" give highest
        /// "2012" and lowest "2010". The refs are only written when a numeric folder is found, so
        /// the callers' string.Empty defaults survive an empty or missing folder.
        /// </summary>
        private void FindDirectoryRange(string path, ref string highest, ref string lowest)
        {
            DirectoryInfo directory = new DirectoryInfo(path);
            int highestValue = -2147483648;
            int lowestValue = 0x7fffffff;
            if (directory.Exists)
            {
                foreach (DirectoryInfo info in directory.GetDirectories())
                {
                    try
                    {
                        // Convert.ToInt32 throws on a name that is not a whole number or does not
                        // fit in an int, and the catch skips that folder, so stray folders do not
                        // affect the range.
                        int value = Convert.ToInt32(info.Name);
                        if (value > highestValue)
                        {
                            highestValue = value;
                            highest = info.Name;
                        }
                        if (value < lowestValue)
                        {
                            lowestValue = value;
                            lowest = info.Name;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Works out the first and last stored dates of a symbol from folders laid out as
        /// StoreLocation\StoreName\year\month\day. Note the parameter order: the last date comes
        /// first. Either date is DateTime.MinValue when the folders do not give a valid date.
        /// </summary>
        private void GetStoredDateRange(Symbol symbol, ref DateTime lastDate, ref DateTime firstDate)
        {
            string storeLocation = configRecord.DukascopyConfig.StoreLocation;
            // An empty StoreLocation means the folder that holds the executable; Parent of the
            // executable path gives that folder.
            if (storeLocation == string.Empty)
            {
                DirectoryInfo info = new DirectoryInfo(Application.ExecutablePath);
                storeLocation = info.Parent.FullName;
            }
            string str2 = string.Format("{0}\\{1}\\", storeLocation, symbol.StoreName);
            string highestYear = string.Empty;
            string lowestYear = string.Empty;
            string highestMonth = string.Empty;
            string lowestMonth = string.Empty;
            string highestDay = string.Empty;
            string lowestDay = string.Empty;
            string ignored = string.Empty;
            string root = str2;
            // Finds the year range first, then the month range inside the highest and lowest
            // years, then the day range inside those months. The last date therefore comes only
            // from the newest year/month branch and the first date only from the oldest. For
            // example, 2011\11\30 and 2012\1\15 give highest year 2012, month 1, day 15, and
            // lowest year 2011, month 11, day 30.
            this.FindDirectoryRange(root, ref highestYear, ref lowestYear);
            this.FindDirectoryRange(root + @"\" + highestYear, ref highestMonth, ref ignored);
            this.FindDirectoryRange(root + @"\" + lowestYear, ref ignored, ref lowestMonth);
            this.FindDirectoryRange(string.Concat(new object[] { 
                root, @"\", highestYear, @"\", highestMonth, @"\" }), ref highestDay, ref ignored);
            this.FindDirectoryRange(string.Concat(new object[] { 
                root, @"\", lowestYear, @"\", lowestMonth, @"\" }), ref ignored, ref lowestDay);
            int year = 0;
            int num2 = 0;
            int day = 0;
            int num4 = 0;
            int num5 = 0;
            int num6 = 0;
            // If any level had no numeric folder, its name stays empty, Convert.ToInt32 throws,
            // and the date stays MinValue. An impossible date, such as day 31 in a 30-day month,
            // also throws from the DateTime constructor.
            try
            {
                lastDate = DateTime.MinValue;
                year = Convert.ToInt32(highestYear);
                num2 = Convert.ToInt32(highestMonth);
                day = Convert.ToInt32(highestDay);
                // Month folder names count from zero, hence num2 + 1: with the folders above,
                // 2012\1\15 gives 15 February 2012 and 2011\11\30 gives 30 December 2011. A year
                // of 0 is treated as no data.
                if (year != 0)
                    lastDate = new DateTime(year, num2 + 1, day);
            }
            catch (Exception)
            {
                lastDate = DateTime.MinValue;
            }
            try
            {
                firstDate = DateTime.MinValue;
                num4 = Convert.ToInt32(lowestYear);
                num5 = Convert.ToInt32(lowestMonth);
                num6 = Convert.ToInt32(lowestDay);
                if (num4 != 0)
                    firstDate = new DateTime(num4, num5 + 1, num6);
            }
            catch (Exception)
            {
                firstDate = DateTime.MinValue;
            }
        }

        /// <summary>
        /// The per-user file lives under ApplicationData and the machine-wide one under
        /// CommonApplicationData, both in CompanyName\ProductName\BeldelixLite.config.
        /// </summary>
        private void LoadConfiguration()
        {
            try
            {
                string str = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\" + Application.CompanyName + @"\" + Application.ProductName + @"\BeldelixLite.config";
                string str2 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + Application.CompanyName + @"\" + Application.ProductName + @"\BeldelixLite.config";
                // Runs only when the user has no file yet and a machine-wide copy exists. The copy
                // is opened into a throwaway AppConfig and saved under the user path, so the
                // user's file starts as a copy of it.
                if (!new FileInfo(str2).Exists && new FileInfo(str).Exists)
                {
                    Configuration commonConfiguration;
                    AppConfig commonRecord = new AppConfig();
                    this.OpenConfiguration(str, ref commonRecord, out commonConfiguration);
                    commonConfiguration.SaveAs(str2);
                }
                // Fills the static configRecord and, through the out argument, the configuration
                // field.
                this.OpenConfiguration(str2, ref configRecord, out this.configuration);
            }
            catch (Exception exception)
            {
                // A failure is reported in a message box and startup goes on. configRecord keeps
                // whatever sections were bound before the failure.
                MessageBox.Show(string.Format("{0}: {1}", LocalizedStrings.ErrorLoadingFile, exception.Message), LocalizedStrings.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens path as a mapped exe configuration file and binds each of four known sections into
        /// record. A section missing from the file is created with its defaults, added to config
        /// and followed by a save request, so every field of record is non-null when this returns
        /// normally.
        /// </summary>
        private void OpenConfiguration(string path, ref AppConfig record, out Configuration config)
        {
            ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = path;
            // ConfigurationUserLevel.None uses the mapped file itself rather than any per-user
            // layer on top of it.
            config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
            record.DukascopyConfig = (DukascopyConfigSection)config.GetSection(MainForm.DukascopySettingsSection);
            if (record.DukascopyConfig == null)
            {
                record.DukascopyConfig = new DukascopyConfigSection();
                config.Sections.Add(MainForm.DukascopySettingsSection, record.DukascopyConfig);
                // SaveConfiguration saves the configuration field in Modified mode. For the
                // per-user file, that field is already config by this point through the out
                // argument.
                this.SaveConfiguration(false);
            }
            record.GeneralConfig = (GeneralConfigSection)config.GetSection(MainForm.GeneralSettingsSection);
            if (record.GeneralConfig == null)
            {
                record.GeneralConfig = new GeneralConfigSection();
                config.Sections.Add(MainForm.GeneralSettingsSection, record.GeneralConfig);
                this.SaveConfiguration(false);
            }
            record.Mt4Config = (Mt4ConfigSection)config.GetSection(MainForm.Mt4SettingsSection);
            if (record.Mt4Config == null)
            {
                record.Mt4Config = new Mt4ConfigSection();
                config.Sections.Add(MainForm.Mt4SettingsSection, record.Mt4Config);
                this.SaveConfiguration(false);
            }
            record.FileExportConfig = (FileExportConfigSection)config.GetSection(MainForm.FileExportSettingsSection);
            if (record.FileExportConfig == null)
            {
                record.FileExportConfig = new FileExportConfigSection();
                config.Sections.Add(MainForm.FileExportSettingsSection, record.FileExportConfig);
                this.SaveConfiguration(false);
            }
        }

        /// <summary>
        /// Copies the proxy settings from DukascopyConfig into appInfo's properties and then loads
        /// app info from WebsiteUrl/AppInfoPage. The settings must be set before Load runs, which
        /// is why this follows LoadConfiguration in MainForm_Load.
        /// </summary>
        private void LoadAppInfo()
        {
            string url = string.Format("{0}/{1}", MainForm.WebsiteUrl, MainForm.AppInfoPage);
            appInfo.Placement = configRecord.DukascopyConfig.ProxyDomain;
            appInfo.Channel = configRecord.DukascopyConfig.ProxyPassword;
            appInfo.RetryCount = configRecord.DukascopyConfig.ProxyPort;
            appInfo.ResourcePath = configRecord.DukascopyConfig.ProxyServer;
            appInfo.Zone = configRecord.DukascopyConfig.ProxyUsername;
            appInfo.FallbackEnabled = configRecord.DukascopyConfig.UseProxy;
            appInfo.Load(url);
        }

        /// <summary>
        /// Copies the proxy settings into GoogleTracking's static properties, so tracking requests
        /// sent after this call use them. In MainForm_Load it runs before the app-start request is
        /// sent.
        /// </summary>
        private void ConfigureTracking()
        {
            GoogleTracking.ProxyDomain = configRecord.DukascopyConfig.ProxyDomain;
            GoogleTracking.ProxyPassword = configRecord.DukascopyConfig.ProxyPassword;
            GoogleTracking.ProxyPort = configRecord.DukascopyConfig.ProxyPort;
            GoogleTracking.ProxyServer = configRecord.DukascopyConfig.ProxyServer;
            GoogleTracking.ProxyUsername = configRecord.DukascopyConfig.ProxyUsername;
            GoogleTracking.UseProxy = configRecord.DukascopyConfig.UseProxy;
        }

        /// <summary>
        /// Adds a row for each symbol from Symbols.GetAll and refreshes every row's dates. Calling
        /// it again, as ShowSettings does, adds rows only for new symbols and rereads the dates of
        /// all of them.
        /// </summary>
        private void PopulateSymbols()
        {
            foreach (Symbol symbol in Symbols.GetAll())
            {
                ListViewItem item;
                // Rows are keyed by SymbolName, so an existing row, with its Tag and any running
                // request, is reused rather than duplicated.
                if (this.lvSymbols.Items.ContainsKey(symbol.SymbolName))
                    item = this.lvSymbols.Items[symbol.SymbolName];
                else
                {
                    item = this.lvSymbols.Items.Add(symbol.SymbolName, symbol.SymbolName, 0);
                    item.SubItems.Add(symbol.DisplayName);
                    item.SubItems.Add(symbol.Category);
                    // Placeholders for the earliest and last dates plus an empty status, giving
                    // six columns in the same order as the headers added in MainForm_Load.
                    item.SubItems.Add("-");
                    item.SubItems.Add("-");
                    item.SubItems.Add("");
                    // The Tag is the shared per-symbol state. Download and export threads set its
                    // importer, exporter and in-progress flag, and the UI handlers read them.
                    item.Tag = new SymbolDownloadState(symbol);
                }
                this.UpdateSymbolDates(symbol);
            }
        }

        /// <summary>
        /// Shows the stored range in columns 3 and 4 as "dd MMM yyyy" (for example "05 Mar 2012"),
        /// or "-" for MinValue. It also copies both dates into the row's SymbolDownloadState, where
        /// DownloadSelectedSymbols reads LastDate. The row must already exist; it is found by
        /// SymbolName.
        /// </summary>
        private void UpdateSymbolDates(Symbol symbol)
        {
            DateTime dateTime = DateTime.MinValue;
            DateTime time2 = DateTime.MinValue;
            // GetStoredDateRange takes the last date first, so dateTime receives the newest date
            // and time2 the oldest.
            this.GetStoredDateRange(symbol, ref dateTime, ref time2);
            string text = "-";
            string str2 = "-";
            if (dateTime != DateTime.MinValue)
                str2 = dateTime.ToString("dd MMM yyyy");
            if (time2 != DateTime.MinValue)
                text = time2.ToString("dd MMM yyyy");
            this.lvSymbols.Items[symbol.SymbolName].SubItems[3].Text = text;
            this.lvSymbols.Items[symbol.SymbolName].SubItems[4].Text = str2;
            SymbolDownloadState tag = (SymbolDownloadState)this.lvSymbols.Items[symbol.SymbolName].Tag;
            tag.FirstDate = time2;
            tag.LastDate = dateTime;
        }

        /// <summary>
        /// Order matters here. Configuration is loaded before anything that reads configRecord, app
        /// info before the banner and license checks, and the list columns only after the
        /// disclaimer is accepted.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Both handlers route to ShowUnhandledException. ThreadException covers UI-thread
            // exceptions; UnhandledException covers exceptions raised on other threads, such as
            // the download workers.
            Application.ThreadException += new ThreadExceptionEventHandler(this.Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(this.CurrentDomain_UnhandledException);
            this.tbToolsMt4DataEditor.Text = LocalizedStrings.MetatraderEditorTooltip;
            // The like-button page is loaded inside a try, so a browser failure does not stop
            // startup. Friend status is set only once the page completes.
            try
            {
                this.webBrowser1.Url = new Uri("http://www.facebook.com/plugins/like.php?href=http%3A%2F%2Fwww.facebook.com%2Fbeldelixapp&send=false&layout=button_count&width=450&show_faces=false&font&colorscheme=light&action=like&height=21");
                this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            }
            catch (Exception)
            {
            }
            // LoadAppInfo, ConfigureTracking, ConfirmDisclaimer and CreateDataRequester all read
            // configRecord's sections, so configuration has to be loaded first.
            this.LoadConfiguration();
            this.ConfigureFeatureVisibility();
            this.LoadAppInfo();
            this.ConfigureTracking();
            this.bannerControl1.Items.AppendItems(MainForm.appInfo.PrimaryBanners);
            this.bannerControl1.Enabled = true;
            this.bannerControl1.DefaultClickUrl = "http://www.beldelix.example";
            GoogleTracking.SendRequestAppStart();
            if (this.ConfirmDisclaimer())
            {
                // Status gets the list width minus 300, the same rule MainForm_Resize applies
                // again later; an 800-pixel list gives a 500-pixel Status column.
                this.lvSymbols.Columns.Add("Symbol", LocalizedStrings.Symbol, 100);
                this.lvSymbols.Columns.Add("Name", LocalizedStrings.Name, 200);
                this.lvSymbols.Columns.Add("Name", LocalizedStrings.Category, 80);
                this.lvSymbols.Columns.Add("LastDate", LocalizedStrings.EarliestDate, 80);
                this.lvSymbols.Columns.Add("FirstDate", LocalizedStrings.LastDate, 80);
                this.lvSymbols.Columns.Add("Status", LocalizedStrings.Status, this.lvSymbols.Size.Width - 300);
                // 0x82 is 130 pixels for Time; Message gets the log width minus 150.
                this.lvLog.Columns.Add("Time", LocalizedStrings.Time, 0x82);
                this.lvLog.Columns.Add("Message", LocalizedStrings.Message, this.lvLog.Size.Width - 150);
                // The sorter is installed before the rows are added, so the first sort happens on
                // a column click.
                this.symbolSorter = new ListViewItemSorter();
                this.lvSymbols.ListViewItemSorter = this.symbolSorter;
                this.PopulateSymbols();
                MainForm.ApplyAlternatingRowColors(this.lvSymbols);
                this.tvDatabase.Nodes.Add(new TreeNode(LocalizedStrings.DukascopyTickDb, 0, 0));
                // Runs after LoadAppInfo, because the rejected codes come from appInfo.Tags.
                // UpdateLicenseState then sets the lock icon and may hide the banner.
                this.CheckInvalidLicense();
                this.RefreshCommandState();
                this.UpdateLicenseState();
            }
            else
            {
                // If the disclaimer is refused, the rejection is tracked and the window closes
                // without building columns or rows.
                GoogleTracking.SendRequestDisclaimerRejected();
                base.Close();
            }
        }

        private void Document_MouseEvent(object sender, HtmlElementEventArgs e)
        {
        }

        /// <summary>
        /// Hooks the page's MouseUp and then sets friend status from the loaded page's HTML; any
        /// exception is swallowed.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                if (webBrowser1.Document != null)
                {
                    webBrowser1.Document.MouseUp += new HtmlElementEventHandler(
                        this.Document_MouseUp);
                }
                if (this.IsFriendOfBeldelix)
                    this.SetFriendStatus(true);
                else
                    this.SetFriendStatus(false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Image index 1 in imagesFriend is the gold star and 0 the silver one. The static IsFriend
        /// is updated along with the image.
        /// </summary>
        private void SetFriendStatus(bool isFriend)
        {
            try
            {
                this.btnFriendOfBeldelix.ImageIndex = isFriend ? 1 : 0;
                MainForm.IsFriend = isFriend;
            }
            catch
            {
            }
        }

        private void Control_Event(object sender, EventArgs e)
        {
        }

        private void Document_MouseUp(object sender, HtmlElementEventArgs e)
        {
        }

        /// <summary>
        /// True unless the loaded page's body contains "plugins/like/connect". An exception, such
        /// as no document or body yet, leaves flag at its initial true.
        /// </summary>
        private bool IsFriendOfBeldelix
        {
            get
            {
                bool flag = true;
                try
                {
                    flag = !this.webBrowser1.Document.Body.InnerHtml.Contains("plugins/like/connect");
                }
                catch
                {
                }
                return flag;
            }
        }

        /// <summary>
        /// Tracks the exception and shows its message and stack trace in a modal DetailsForm. Any
        /// failure while showing it is swallowed.
        /// </summary>
        private void ShowUnhandledException(Exception exception)
        {
            GoogleTracking.SendRequestUnhandledException();
            try
            {
                new DetailsForm(exception.Message + "\r\n" + exception.StackTrace.ToString()).ShowDialog(this);
            }
            catch
            {
            }
        }

        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            this.ShowUnhandledException(e.Exception);
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject may be an object that is not an Exception; such objects are ignored.
            if (e.ExceptionObject is Exception)
            {
                this.ShowUnhandledException((Exception)e.ExceptionObject);
            }
        }

        /// <summary>
        /// Shows the chart and data commands only when the product version's Major is at least 1:
        /// "0.9.5" hides all six, and "1.0" shows them.
        /// </summary>
        private void ConfigureFeatureVisibility()
        {
            bool flag = true;
            Version version = new Version(Application.ProductVersion);
            if (version.Major < 1)
            {
                flag = false;
            }
            this.contextMnuShowChart.Visible = flag;
            this.contextMnuShowData.Visible = flag;
            this.mnuToolShowChart.Visible = flag;
            this.mnuToolShowData.Visible = flag;
            this.tbToolsShowChart.Visible = flag;
            this.tbToolsShowData.Visible = flag;
        }

        /// <summary>
        /// Returns true when the disclaimer was accepted before from the same executable path, or
        /// is accepted now. A new acceptance stores the path and flag and saves them, so moving the
        /// executable makes the dialog appear again.
        /// </summary>
        private bool ConfirmDisclaimer()
        {
            bool flag = true;
            string executablePath = Application.ExecutablePath;
            // LastRunDirectory holds the full executable path, not a directory, so the comparison
            // is against Application.ExecutablePath.
            if (!(configRecord.GeneralConfig.DisclaimerAccepted && (executablePath == configRecord.GeneralConfig.LastRunDirectory)))
            {
                DisclaimerForm form = new DisclaimerForm();
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    flag = true;
                    configRecord.GeneralConfig.LastRunDirectory = executablePath;
                    configRecord.GeneralConfig.DisclaimerAccepted = true;
                    this.SaveConfiguration(false);
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }

        private bool IsVersionExpired()
        {
            bool flag = false;
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            if (version.CompareTo(appInfo.MaxVersion) <= 0)
            {
                MessageBox.Show(this, LocalizedStrings.VersionExpiredMessage, LocalizedStrings.VersionExpired, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                flag = true;
                GoogleTracking.SendRequestAppExpired();
            }
            return flag;
        }

        /// <summary>
        /// Returns false when the assembly version is below appInfo.MinVersion, after offering to
        /// open appInfo.ImageUrl. A true result is what the Help menu reports as up to date.
        /// </summary>
        private bool CheckForUpdates()
        {
            bool flag = true;
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            if (version.CompareTo(appInfo.MinVersion) < 0)
            {
                flag = false;
                string text = LocalizedStrings.NewVersionAvailable;
                string message = string.Format(LocalizedStrings.NewVersionMessage, appInfo.Label);
                if (DialogResult.Yes == MessageBox.Show(this, message, text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    MainForm.OpenWebAddress(appInfo.ImageUrl);
                }
            }
            return flag;
        }

        /// <summary>
        /// Starts only absolute http or https URIs, through the shell. Relative or malformed
        /// strings and other schemes, such as "file:" or "ftp:", are ignored without a message.
        /// </summary>
        internal static void OpenWebAddress(string url)
        {
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(uri.AbsoluteUri);
            }
        }

        /// <summary>
        /// Lets worker threads update the commands: Invoke runs UpdateCommandState on the UI thread
        /// and blocks the caller until it finishes. Control.Invoke throws if the window handle does
        /// not exist.
        /// </summary>
        private void RefreshCommandState()
        {
            base.Invoke(new MethodInvoker(UpdateCommandState));
        }

        /// <summary>
        /// Even indexes get White and odd ones WhiteSmoke, according to their position at the time
        /// of the call.
        /// </summary>
        private static void ApplyAlternatingRowColors(ListView listView)
        {
            for (int i = 0; i < listView.Items.Count; i++)
            {
                ListViewItem item = listView.Items[i];
                if ((i % 2) == 0)
                {
                    item.BackColor = Color.White;
                }
                else
                {
                    item.BackColor = Color.WhiteSmoke;
                }
            }
        }

        /// <summary>
        /// Asks for a date range once and then starts one thread per selected symbol. Each thread
        /// has its own TickDataCache, whose events report back to this form.
        /// </summary>
        private void DownloadSelectedSymbols()
        {
            if (this.lvSymbols.SelectedItems.Count > 0)
            {
                DownloadDataForm form = new DownloadDataForm();
                // Only the first selected row presets FromDate, from its LastDate, so a download
                // continues from the newest stored day; the loop exits after one pass.
                foreach (ListViewItem item in this.lvSymbols.SelectedItems)
                {
                    SymbolDownloadState tag = (SymbolDownloadState)item.Tag;
                    if (tag.LastDate != DateTime.MinValue)
                    {
                        form.FromDate = tag.LastDate;
                    }
                    break;
                }
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The selection is copied first, so the threads keep the rows chosen at this
                    // moment even if the selection changes later.
                    List<ListViewItem> items = new List<ListViewItem>();
                    foreach (ListViewItem item in this.lvSymbols.SelectedItems)
                    {
                        items.Add(item);
                    }
                    // All threads are created before any is started.
                    List<Thread> list2 = new List<Thread>();
                    foreach (ListViewItem item2 in items)
                    {
                        // A fresh local per iteration, so each anonymous method captures its own
                        // row.
                        ListViewItem selectedItem = item2;
                        Beldelix.Tracking.GoogleTracking.SendRequestDownloadData((SymbolDownloadState)selectedItem.Tag);
                        list2.Add(new Thread(delegate ()
                        {
                            SymbolDownloadState tag = (SymbolDownloadState)selectedItem.Tag;
                            Symbol instrument = tag.Symbol;
                            TickDataCache dataRequester = MainForm.CreateDataRequester();
                            // The in-progress flag is set before RefreshCommandState, so if this
                            // row is selected the halt commands turn on and the others turn off.
                            tag.RequestInProgress = true;
                            tag.Importer = dataRequester;
                            this.RefreshCommandState();
                            // Handlers are attached before Download is called, so no event from
                            // the request is missed.
                            dataRequester.OnInfo += new TickDataCache.ProgressEventHandler(this.Importer_Info);
                            dataRequester.OnError += new TickDataCache.ErrorEventHandler(this.Importer_Error);
                            dataRequester.OnDataComplete += new TickDataCache.InfoEventHandler(this.Importer_DataComplete);
                            dataRequester.Download(instrument, form.FromDate, form.ToDate, DownloadDataType.const_0, DownloadPriceType.const_0);
                        }));
                    }
                    foreach (Thread thread in list2)
                    {
                        thread.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Asks the importer of each selected row to halt, skipping rows with no request marked in
        /// progress or no importer.
        /// </summary>
        private void HaltProcessing()
        {
            if (this.lvSymbols.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in this.lvSymbols.SelectedItems)
                {
                    ListViewItem item2 = item;
                    SymbolDownloadState tag = (SymbolDownloadState)item2.Tag;
                    if (tag.RequestInProgress && (tag.Importer != null))
                        tag.Importer.Halt();
                }
            }
        }

        /// <summary>
        /// Raised on the worker when a request ends. The whole update runs on the UI thread through
        /// Invoke, and Invoke failures are swallowed.
        /// </summary>
        private void Importer_DataComplete(ProgressReport result)
        {
            MethodInvoker method = null;
            try
            {
                if (method == null)
                {
                    method = delegate
                    {
                        // The row is found by SymbolName, the key PopulateSymbols gave it.
                        ListViewItem item = this.lvSymbols.Items[result.Symbol.SymbolName];
                        if (item != null)
                        {
                            SymbolDownloadState tag = (SymbolDownloadState)item.Tag;
                            tag.RequestInProgress = false;
                            item.SubItems[5].Text = result.Description;
                            // An export finishes here. Finish runs once, and the exporter is
                            // cleared so a later plain download on this symbol does not feed it.
                            // The export message then replaces the importer's description.
                            if (tag.Exporter != null)
                            {
                                tag.Exporter.Finish();
                                tag.Exporter = null;
                                item.SubItems[5].Text = LocalizedStrings.ExportComplete;
                            }
                        }
                        // Rereads the folder tree so that the date columns and LastDate show what
                        // was just stored.
                        this.UpdateSymbolDates(result.Symbol);
                        this.RefreshCommandState();
                    };
                }
                base.Invoke(method);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds a timestamped line to the log on the UI thread, so worker threads can call it. A
        /// failed Invoke is swallowed and the message is lost.
        /// </summary>
        private void AddLogMessage(string message)
        {
            MethodInvoker method = null;
            try
            {
                if (method == null)
                {
                    method = delegate
                    {
                        // Inserting at index 0 keeps the newest message at the top, stamped like
                        // "05-03-2012 14:07".
                        ListViewItem item = this.lvLog.Items.Insert(0, DateTime.Now.ToString("dd-MM-yyyy HH:mm"));
                        item.SubItems.Add(message);
                    };
                }
                base.Invoke(method);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Importer errors only reach the log; the row's status column is left as it was.
        /// </summary>
        private void Importer_Error(string message)
        {
            this.AddLogMessage(message);
        }

        /// <summary>
        /// Raised on the worker thread. Puts the importer's description in the status column on the
        /// UI thread. Exceptions from Invoke are swallowed, for example when the form is already gone.
        /// </summary>
        private void Importer_Info(ProgressReport info)
        {
            MethodInvoker method = null;
            try
            {
                if (method == null)
                {
                    method = delegate
                    {
                        ListViewItem item = this.lvSymbols.Items[info.Symbol.SymbolName];
                        if (item != null)
                        {
                            SymbolDownloadState tag = (SymbolDownloadState)item.Tag;
                            item.SubItems[5].Text = info.Description;
                        }
                    };
                }
                base.Invoke(method);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// SettingsForm works on configRecord itself. On OK the changes are saved and
        /// PopulateSymbols rereads the dates, which depend on StoreLocation.
        /// </summary>
        private void ShowSettings()
        {
            SettingsForm form = new SettingsForm();
            form.ConfigRecord = configRecord;
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                this.SaveConfiguration(false);
                this.PopulateSymbols();
            }
        }

        private void tbToolsSettings_Click(object sender, EventArgs e)
        {
            this.ShowSettings();
        }

        private void mnuFileSettings_Click(object sender, EventArgs e)
        {
            this.ShowSettings();
        }

        private void tbToolsDownload_Click(object sender, EventArgs e)
        {
            this.DownloadSelectedSymbols();
        }

        private void mnuToolDownload_Click(object sender, EventArgs e)
        {
            this.DownloadSelectedSymbols();
        }

        private void lvSymbols_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void contextMnuDownload_Click(object sender, EventArgs e)
        {
            this.DownloadSelectedSymbols();
        }

        private void tbToolsExportMt4_Click(object sender, EventArgs e)
        {
            this.ExportToMt4();
        }

        private void mnuToolExportMt4_Click(object sender, EventArgs e)
        {
            this.ExportToMt4();
        }

        /// <summary>
        /// Builds a TickDataCache with the proxy settings from configRecord. StoreLocation is set
        /// only when it is not empty, otherwise the cache keeps its own default.
        /// </summary>
        public static TickDataCache CreateDataRequester()
        {
            TickDataCache dataRequester = new TickDataCache();
            dataRequester.UseProxy = configRecord.DukascopyConfig.UseProxy;
            dataRequester.ProxyServer = configRecord.DukascopyConfig.ProxyServer;
            dataRequester.ProxyPort = configRecord.DukascopyConfig.ProxyPort;
            dataRequester.ProxyUsername = configRecord.DukascopyConfig.ProxyUsername;
            dataRequester.ProxyDomain = configRecord.DukascopyConfig.ProxyDomain;
            dataRequester.ProxyPassword = configRecord.DukascopyConfig.ProxyPassword;
            if (configRecord.DukascopyConfig.StoreLocation != string.Empty)
                dataRequester.StoreLocation = configRecord.DukascopyConfig.StoreLocation;
            return dataRequester;
        }

        /// <summary>
        /// Copies the export options from settings into a new HistoryExporter. An empty FxtDir or
        /// HstDir sends that output to ".", the current working directory.
        /// </summary>
        private static HistoryExporter CreateMt4Exporter(ExportSettings settings)
        {
            HistoryExporter exporter = new HistoryExporter(settings.Mt4Info);
            if (settings.Terminal.FxtDir != string.Empty)
                exporter.DataOutputDirectory = settings.Terminal.FxtDir;
            else
                exporter.DataOutputDirectory = ".";
            if (settings.Terminal.HstDir != string.Empty)
                exporter.HistoryOutputDirectory = settings.Terminal.HstDir;
            else
                exporter.HistoryOutputDirectory = ".";
            exporter.AdjustTimezone = settings.AdjustTimeZone;
            exporter.IncludeWeekends = settings.IncludeWeekends;
            exporter.GenerationPeriods = settings.GenerationPeriods;
            exporter.OverwriteExistingFiles = settings.OverwriteExistingFiles;
            exporter.MakeFstReadOnly = settings.MakeFxtReadOnly;
            exporter.FilterDuplicateTicks = settings.FilterDuplicateTicks;
            exporter.SuppressVolume = settings.SuppressVolume;
            exporter.HstVersion = settings.HstVersion;
            exporter.FxtVersion = settings.FxtVersion;
            return exporter;
        }

        /// <summary>
        /// The options object is passed straight to the constructor; no defaults are applied here.
        /// </summary>
        private static TickBarExporter CreateFileExporter(ExportOptions request)
        {
            TickBarExporter exporter = new TickBarExporter(request);
            return exporter;
        }

        /// <summary>
        /// Opens the export dialog, then starts one worker per selected row. Each worker has a
        /// fresh TickDataCache and HistoryExporter, both built from the same exportSettings.
        /// </summary>
        private void ExportToMt4()
        {
            // With nothing selected the dialog still opens, preset with Symbol.AUDCAD, but the
            // loop below then starts no thread.
            Symbol symbol = Symbol.AUDCAD;
            SymbolDownloadState tag;
            if (this.lvSymbols.SelectedItems.Count > 0)
            {
                tag = (SymbolDownloadState)this.lvSymbols.SelectedItems[0].Tag;
                symbol = tag.Symbol;
            }
            ExportMt4DataForm form = new ExportMt4DataForm(symbol);
            ExportSettings initialSettings = new ExportSettings();
            // Terminal details for the dialog come from Mt4Config.
            initialSettings.Terminal = new Mt4Terminal(configRecord.Mt4Config.InstallDir, configRecord.Mt4Config.BaseDataDir, configRecord.Mt4Config.ServerName, configRecord.Mt4Config.LaunchCmdLineArgs);
            form.PopulateTerminalInfo(initialSettings);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                ExportSettings exportSettings;
                // A single settings object read from the dialog is shared by every worker started
                // below.
                form.PopulateTickExportInfo(exportSettings = new ExportSettings());
                foreach (ListViewItem item in this.lvSymbols.SelectedItems)
                {
                    ListViewItem selectedItem = item;
                    Beldelix.Tracking.GoogleTracking.SendRequestExportMt4((SymbolDownloadState)selectedItem.Tag);
                    new Thread(delegate ()
                    {
                        SymbolDownloadState state = (SymbolDownloadState)selectedItem.Tag;
                        Symbol instrument = state.Symbol;
                        try
                        {
                            TickDataCache dataRequester = MainForm.CreateDataRequester();
                            HistoryExporter exporter = MainForm.CreateMt4Exporter(exportSettings);
                            state.RequestInProgress = true;
                            state.Importer = dataRequester;
                            state.Exporter = exporter;
                            state.Exporter.Symbol = instrument;
                            this.RefreshCommandState();
                            // The exporter is started before any handler is attached and before
                            // Download, so it is ready when OnData delivers the first ticks
                            // through Importer_Data.
                            state.Exporter.Start();
                            dataRequester.OnInfo += new TickDataCache.ProgressEventHandler(this.Importer_Info);
                            dataRequester.OnError += new TickDataCache.ErrorEventHandler(this.Importer_Error);
                            // Only exports attach OnData, so a plain download never writes to an
                            // exporter.
                            dataRequester.OnData += new TickDataCache.DataEventHandler(this.Importer_Data);
                            dataRequester.OnDataComplete += new TickDataCache.InfoEventHandler(this.Importer_DataComplete);
                            dataRequester.Download(instrument, exportSettings.FromDate, exportSettings.ToDate, DownloadDataType.const_0, DownloadPriceType.const_0);
                        }
                        catch (Exception exception)
                        {
                            // A failure after the request was marked in progress halts the
                            // importer before the flag is cleared.
                            if (state.RequestInProgress && (state.Importer != null))
                                state.Importer.Halt();
                            state.RequestInProgress = false;
                            // A started exporter is finished and dropped, so its files close and a
                            // later plain download on this symbol does not feed it.
                            if (state.Exporter != null)
                            {
                                try
                                {
                                    state.Exporter.Finish();
                                }
                                catch (Exception)
                                {
                                }
                                state.Exporter = null;
                            }
                            // The failure text goes to the row's status column on the UI thread. A
                            // failed Invoke is swallowed.
                            try
                            {
                                this.Invoke((MethodInvoker)delegate
                                {
                                    selectedItem.SubItems[5].Text = string.Format(LocalizedStrings.ExportFailed, exception.Message);
                                });
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }).Start();
                }
            }
        }

        /// <summary>
        /// Modified mode writes only changed settings, Full writes all of them. It does nothing
        /// while configuration is null, and save errors are swallowed.
        /// </summary>
        private void SaveConfiguration(bool saveFull = false)
        {
            try
            {
                if (this.configuration != null)
                    if (saveFull)
                        this.configuration.Save(ConfigurationSaveMode.Full);
                    else
                        this.configuration.Save(ConfigurationSaveMode.Modified);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same flow as ExportToMt4, but each worker writes through a TickBarExporter. The dialog
        /// is given configRecord, and the configuration is saved once the dialog is accepted.
        /// </summary>
        private void ExportToFile()
        {
            ExportFileDataForm form = new ExportFileDataForm(configRecord);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                ExportOptions fileDataExportRequest;
                this.SaveConfiguration(false);
                // A single ExportOptions instance is shared by all the workers started below.
                form.CopySettingsTo(fileDataExportRequest = new ExportOptions());
                foreach (ListViewItem item in this.lvSymbols.SelectedItems)
                {
                    ListViewItem selectedItem = item;
                    Beldelix.Tracking.GoogleTracking.SendRequestExportFile((SymbolDownloadState)selectedItem.Tag);
                    new Thread(delegate ()
                    {
                        SymbolDownloadState state = (SymbolDownloadState)selectedItem.Tag;
                        Symbol instrument = state.Symbol;
                        try
                        {
                            TickDataCache dataRequester = MainForm.CreateDataRequester();
                            TickBarExporter exporter = MainForm.CreateFileExporter(fileDataExportRequest);
                            state.RequestInProgress = true;
                            state.Importer = dataRequester;
                            state.Exporter = exporter;
                            state.Exporter.Symbol = instrument;
                            this.RefreshCommandState();
                            state.Exporter.Start();
                            dataRequester.OnInfo += new TickDataCache.ProgressEventHandler(this.Importer_Info);
                            dataRequester.OnError += new TickDataCache.ErrorEventHandler(this.Importer_Error);
                            dataRequester.OnData += new TickDataCache.DataEventHandler(this.Importer_Data);
                            dataRequester.OnDataComplete += new TickDataCache.InfoEventHandler(this.Importer_DataComplete);
                            dataRequester.Download(instrument, fileDataExportRequest.FromDate, fileDataExportRequest.ToDate, DownloadDataType.const_0, DownloadPriceType.const_0);
                        }
                        catch (Exception exception)
                        {
                            if (state.RequestInProgress && (state.Importer != null))
                                state.Importer.Halt();
                            state.RequestInProgress = false;
                            // A started exporter is finished and dropped, so its files close and a
                            // later plain download on this symbol does not feed it.
                            if (state.Exporter != null)
                            {
                                try
                                {
                                    state.Exporter.Finish();
                                }
                                catch (Exception)
                                {
                                }
                                state.Exporter = null;
                            }
                            try
                            {
                                this.Invoke((MethodInvoker)delegate
                                {
                                    selectedItem.SubItems[5].Text = string.Format(LocalizedStrings.ExportFailed, exception.Message);
                                });
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }).Start();
                }
            }
        }

        /// <summary>
        /// Raised on the importer's worker thread. Only the lookup runs on the UI thread. The
        /// exporter call below runs on the worker after Invoke returns, so writing ticks does not
        /// hold up the UI. Payloads that are not TickRequest leave tag null and are dropped.
        /// </summary>
        private void Importer_Data(SymbolRequest data)
        {
            TickRequest tickData = null;
            Ticks ticks = null;
            ListViewItem item = null;
            SymbolDownloadState tag = null;
            MethodInvoker method = null;
            if (method == null)
            {
                method = delegate
                {
                    if (data is TickRequest)
                    {
                        tickData = (TickRequest)data;
                        ticks = tickData.Data;
                        item = this.lvSymbols.Items[tickData.Symbol.SymbolName];
                        tag = (SymbolDownloadState)item.Tag;
                    }
                };
            }
            base.Invoke(method);
            if ((tag != null) && (tag.Exporter != null))
                tag.Exporter.WriteTicks(ticks);
        }

        private void contextMnuExportToMt4_Click(object sender, EventArgs e)
        {
            this.ExportToMt4();
        }

        private void contextMnuLogClear_Click(object sender, EventArgs e)
        {
            this.lvLog.Items.Clear();
        }

        private void contextMnuHaltProcessing_Click(object sender, EventArgs e)
        {
            this.HaltProcessing();
        }

        private void tbToolsHaltProcessing_Click(object sender, EventArgs e)
        {
            this.HaltProcessing();
        }

        private void lvSymbols_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            this.RefreshCommandState();
        }

        /// <summary>
        /// When the error message contains "407", the HTTP status for proxy authentication
        /// required, requests appInfo.Description. If UseProxy is set, the request goes through the
        /// configured proxy with its credentials. Every exception is swallowed.
        /// </summary>
        private void BannerDownload_Completed(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if ((e.Error != null) && e.Error.Message.Contains("407"))
                {
                    WebRequest request = WebRequest.Create(appInfo.Description);
                    DukascopyConfigSection dukascopyConfig = configRecord.DukascopyConfig;
                    if (dukascopyConfig.UseProxy)
                    {
                        request.Proxy = new WebProxy(dukascopyConfig.ProxyServer, dukascopyConfig.ProxyPort);
                        request.Proxy.Credentials = new NetworkCredential(dukascopyConfig.ProxyUsername, dukascopyConfig.ProxyPassword, dukascopyConfig.ProxyDomain);
                    }
                    WebResponse response = request.GetResponse();
                    Stream responseStream = response.GetResponseStream();
                    responseStream.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        private void BannerDownload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Tracks the click and then opens appInfo.ClickUrl through OpenWebAddress.
        /// </summary>
        private void Banner_Click(object sender, EventArgs e)
        {
            GoogleTracking.SendRequestBanner(appInfo.ClickUrl);
            try
            {
                MainForm.OpenWebAddress(appInfo.ClickUrl);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Bound to both Resize and ResizeEnd. It keeps the last columns filling the remaining
        /// width, and the try covers calls made before MainForm_Load has added the keyed columns.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            try
            {
                this.lvSymbols.Columns["Status"].Width = this.lvSymbols.Width - 300;
                this.lvLog.Columns["Message"].Width = this.lvLog.Width - 150;
            }
            catch (Exception)
            {
            }
        }

        private void tbToolsExportFile_Click(object sender, EventArgs e)
        {
            this.ExportToFile();
        }

        private void mnuToolExportFile_Click(object sender, EventArgs e)
        {
            this.ExportToFile();
        }

        private void contextMnuExportToFile_Click(object sender, EventArgs e)
        {
            this.ExportToFile();
        }

        private void mnuToolShowChart_Click(object sender, EventArgs e)
        {
            this.ShowChart();
        }

        /// <summary>
        /// Opens a non-modal chart for the first selected symbol. With no selection the form is
        /// created but never shown.
        /// </summary>
        private void ShowChart()
        {
            ChartDataForm form = new ChartDataForm();
            if (this.lvSymbols.SelectedItems.Count > 0)
            {
                ListViewItem item = this.lvSymbols.SelectedItems[0];
                SymbolDownloadState tag = (SymbolDownloadState)item.Tag;
                Beldelix.Tracking.GoogleTracking.SendRequestShowChart((SymbolDownloadState)item.Tag);
                Symbol symbol = tag.Symbol;
                form.Symbol = symbol;
                form.Show(this);
            }
        }

        private void contextMnuShowChart_Click(object sender, EventArgs e)
        {
            this.ShowChart();
        }

        private void tbToolsShowChart_Click(object sender, EventArgs e)
        {
            this.ShowChart();
        }

        /// <summary>
        /// Same as ShowChart but opens ViewDataForm for the first selected symbol.
        /// </summary>
        private void ShowData()
        {
            ViewDataForm form = new ViewDataForm();
            if (this.lvSymbols.SelectedItems.Count > 0)
            {
                ListViewItem item = this.lvSymbols.SelectedItems[0];
                SymbolDownloadState tag = (SymbolDownloadState)item.Tag;
                Beldelix.Tracking.GoogleTracking.SendRequestShowData((SymbolDownloadState)item.Tag);
                Symbol symbol = tag.Symbol;
                form.Symbol = symbol;
                form.Show(this);
            }
        }

        private void mnuToolShowData_Click(object sender, EventArgs e)
        {
            this.ShowData();
        }

        private void tbToolsShowData_Click(object sender, EventArgs e)
        {
            this.ShowData();
        }

        private void contextMnuShowData_Click(object sender, EventArgs e)
        {
            this.ShowData();
        }

        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
            AboutForm form = new AboutForm();
            form.ShowDialog(this);
        }

        /// <summary>
        /// Runs the version checks once. After an expired result the window is closed, and
        /// CheckForUpdates is still called afterwards.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (!this.shownOnce)
            {
                this.shownOnce = true;
                if (this.IsVersionExpired())
                    base.Close();
                this.CheckForUpdates();
            }
        }

        /// <summary>
        /// Reports up to date only when CheckForUpdates found no newer minimum version. The
        /// newer-version case is handled inside CheckForUpdates.
        /// </summary>
        private void mnuHelpCheckForUpdates_Click(object sender, EventArgs e)
        {
            if (this.CheckForUpdates())
                MessageBox.Show(this, LocalizedStrings.UpToDateMessage, LocalizedStrings.VersionCheck, MessageBoxButtons.OK);
        }

        private void mnuToolLaunchMt4_Click(object sender, EventArgs e)
        {
            this.LaunchMetatrader();
        }

        /// <summary>
        /// Shows a notice before the first launch, then builds a new Mt4PatchRunner from Mt4Config
        /// and calls RunPatch. Once the notice has been accepted it is not shown again for this
        /// window.
        /// </summary>
        protected void LaunchMetatrader()
        {
            bool proceed = true;
            if (this.showLaunchDisclaimer)
            {
                DialogResult result = MessageBox.Show(LocalizedStrings.LaunchMetatraderDisclaimer,
                    LocalizedStrings.MetatraderLauncher, MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Exclamation);
                if (result == DialogResult.Cancel)
                    proceed = false;
            }
            if (proceed)
            {
                this.showLaunchDisclaimer = false;
                this.mt4Launcher = new Mt4PatchRunner(
                    new Mt4Terminal(MainForm.configRecord.Mt4Config.InstallDir,
                    MainForm.configRecord.Mt4Config.BaseDataDir,
                    MainForm.configRecord.Mt4Config.ServerName,
                    MainForm.configRecord.Mt4Config.LaunchCmdLineArgs));
                this.mt4Launcher.RunPatch();
            }
        }

        private void mnuHelpHelp_Click(object sender, EventArgs e)
        {
            this.ShowHelp();
        }

        /// <summary>
        /// Process.Start with a URL hands it to the shell's default handler.
        /// </summary>
        private void ShowHelp()
        {
            Process.Start("http://www.beldelix.example/help/beldelixlite");
        }

        /// <summary>
        /// Clicks can change the selection, so the command state is recomputed.
        /// </summary>
        private void lvSymbols_MouseClick(object sender, MouseEventArgs e)
        {
            this.RefreshCommandState();
        }

        private void tbToolsLaunchMetatrader_Click(object sender, EventArgs e)
        {
            this.LaunchMetatrader();
        }

        private void lvLog_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Copies the header and the selected log rows as tab-separated text; every cell, including
        /// the last, is followed by a tab and each line ends in "\n". The header line makes the
        /// text non-empty even with nothing selected, which Clipboard.SetText requires.
        /// </summary>
        private void CopySelectedLogItems()
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < this.lvLog.Columns.Count; i++)
            {
                builder.Append(this.lvLog.Columns[i].Text);
                builder.Append("\t");
            }
            builder.Append("\n");
            for (int i = 0; i < this.lvLog.SelectedItems.Count; i++)
            {
                for (int j = 0; j < this.lvLog.Columns.Count; j++)
                {
                    builder.Append(this.lvLog.SelectedItems[i].SubItems[j].Text);
                    builder.Append("\t");
                }
                builder.Append("\n");
            }
            Clipboard.SetText(builder.ToString());
        }

        /// <summary>
        /// Same format as CopySelectedLogItems, but covers every log row.
        /// </summary>
        private void CopyAllLogItems()
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < this.lvLog.Columns.Count; i++)
            {
                builder.Append(this.lvLog.Columns[i].Text);
                builder.Append("\t");
            }
            builder.Append("\n");

            for (int i = 0; i < this.lvLog.Items.Count; i++)
            {
                for (int j = 0; j < this.lvLog.Columns.Count; j++)
                {
                    builder.Append(this.lvLog.Items[i].SubItems[j].Text);
                    builder.Append("\t");
                }
                builder.Append("\n");
            }
            Clipboard.SetText(builder.ToString());
        }

        /// <summary>
        /// Ctrl+A selects every log row. Ctrl+C copies the selected rows, and is marked handled so
        /// the control's own handling does not also run.
        /// </summary>
        private void lvLog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.A))
            {
                foreach (ListViewItem item in this.lvLog.Items)
                    item.Selected = true;
            }
            else if (e.Control && (e.KeyCode == Keys.C))
            {
                this.CopySelectedLogItems();
                e.Handled = true;
            }
        }

        private void contextMnuLogCopy_Click(object sender, EventArgs e)
        {
            this.CopySelectedLogItems();
        }

        private void contextMnuLogCopyAll_Click(object sender, EventArgs e)
        {
            this.CopyAllLogItems();
        }

        private void mnuToolMt4DataEditor_Click(object sender, EventArgs e)
        {
            this.ShowMt4DataEditor();
        }

        private void tbToolsMt4DataEditor_Click(object sender, EventArgs e)
        {
            this.ShowMt4DataEditor();
        }

        /// <summary>
        /// The editor is given Mt4Config and opened non-modally.
        /// </summary>
        private void ShowMt4DataEditor()
        {
            Mt4DataEditor editor = new Mt4DataEditor(configRecord.Mt4Config);
            GoogleTracking.SendRequestMt4DataEditor();
            editor.Show(this);
        }

        /// <summary>
        /// Shows the thanks or the join message according to IsFriendOfBeldelix as it is now, not
        /// the cached IsFriend.
        /// </summary>
        private void btnFriendOfBeldelix_Click(object sender, EventArgs e)
        {
                if (this.IsFriendOfBeldelix)
                    MessageBox.Show(
                        this,
                        LocalizedStrings.BeldelixFriendThanksMsg,
                        LocalizedStrings.BeldelixFriendThanksMsgTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show(
                        this,
                        LocalizedStrings.BeldelixFriendJoinMsg,
                        LocalizedStrings.BeldelixFriendJoinMsgTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);  
        }

        /// <summary>
        /// Opens CredentialsForm modally.
        /// </summary>
        private void btnDonate_Click(object sender, EventArgs e)
        {
            CredentialsForm form = new CredentialsForm();
            form.ShowDialog(this);
        }

        /// <summary>
        /// Clicking the current sort column flips the order; clicking another column sorts by it
        /// ascending. Clicking column 2 twice gives ascending and then descending.
        /// </summary>
        private void lvSymbols_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == this.symbolSorter.SortColumn)
            {
                if (this.symbolSorter.Order == SortOrder.Ascending)
                    this.symbolSorter.Order = SortOrder.Descending;
                else
                    this.symbolSorter.Order = SortOrder.Ascending;
            }
            else
            {
                this.symbolSorter.SortColumn = e.Column;
                this.symbolSorter.Order = SortOrder.Ascending;
            }
            this.lvSymbols.Sort();
        }

        /// <summary>
        /// If a license code is set and appears in appInfo.Tags, the code is cleared,
        /// Class29.smethod_0 is called and the user is told the license number is invalid.
        /// </summary>
        private void CheckInvalidLicense()
        {
            if (!string.IsNullOrEmpty(Class29.LicenseCode))
            {
                List<string> invalidKeys = appInfo.Tags;
                if (invalidKeyPredicate == null)
                    invalidKeyPredicate = new Predicate<string>(IsCurrentLicenseCode);
                if (invalidKeys.Exists(invalidKeyPredicate))
                {
                    Class29.LicenseCode = string.Empty;
                    Class29.smethod_0();
                    MessageBox.Show(LocalizedStrings.InvalidLicenseNumberPleaseCheck);
                }
            }
        }

        /// <summary>
        /// A valid license shows the unlock icon. While the current time is on or before
        /// appInfo.ExpiresOn, the banner is also hidden and groupBox1 takes its space.
        /// </summary>
        private void UpdateLicenseState()
        {
            if (Class29.IsLicenseValid())
            {
                this.btnLicense.Image = Resources2.img_unlock;
                if (DateTime.Now <= appInfo.ExpiresOn)
                {
                    this.bannerControl1.Visible = false;
                    // The group moves up to the banner's top and grows by the gap: a banner at Top
                    // 30 and the group at Top 100 move the group to 30 and add 70 to its height.
                    int num = this.groupBox1.Top - this.bannerControl1.Top;
                    this.groupBox1.Top = this.bannerControl1.Top;
                    this.groupBox1.Size = new Size(this.groupBox1.Width, this.groupBox1.Height + num);
                }
            }
            else
            {
                this.btnLicense.Image = Resources2.img_lock;
            }
        }

        /// <summary>
        /// The license state is refreshed after the dialog closes, whatever its result.
        /// </summary>
        private void ShowRegistration()
        {
            RegistrationForm form = new RegistrationForm();
            form.ShowDialog(this);
            this.UpdateLicenseState();
        }

        private void mnuHelpLicenseCode_Click(object sender, EventArgs e)
        {
            this.ShowRegistration();
        }

        private void btnLicense_Click(object sender, EventArgs e)
        {
            this.ShowRegistration();
        }

        /// <summary>
        /// components owns the ImageLists and context menus built in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Layout is suspended while resources are applied and handlers are wired,
        /// and the Load, Shown, Resize and ResizeEnd events of the form are bound here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(MainForm));
            this.splitContainer1 = new SplitContainer();
            this.groupBox1 = new GroupBox();
            this.splitContainer2 = new SplitContainer();
            this.tvDatabase = new TreeView();
            this.imagesDataSource = new ImageList(this.components);
            this.lvSymbols = new ListView();
            this.contextMnuSymbols = new ContextMenuStrip(this.components);
            this.contextMnuDownload = new ToolStripMenuItem();
            this.contextMnuExportToMt4 = new ToolStripMenuItem();
            this.contextMnuExportToFile = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripSeparator();
            this.contextMnuShowChart = new ToolStripMenuItem();
            this.contextMnuShowData = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.contextMnuHaltProcessing = new ToolStripMenuItem();
            this.imagesListView = new ImageList(this.components);
            this.groupBox2 = new GroupBox();
            this.lvLog = new ListView();
            this.contextMenuLog = new ContextMenuStrip(this.components);
            this.contextMnuLogCopy = new ToolStripMenuItem();
            this.contextMnuLogCopyAll = new ToolStripMenuItem();
            this.toolStripMenuItem8 = new ToolStripSeparator();
            this.contextMnuLogClear = new ToolStripMenuItem();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.menuStrip1 = new MenuStrip();
            this.mnuFile = new ToolStripMenuItem();
            this.mnuFileSettings = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.mnuExit = new ToolStripMenuItem();
            this.toolsToolStripMenuItem = new ToolStripMenuItem();
            this.mnuToolDownload = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.mnuToolExportMt4 = new ToolStripMenuItem();
            this.mnuToolExportFile = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripSeparator();
            this.mnuToolShowChart = new ToolStripMenuItem();
            this.mnuToolShowData = new ToolStripMenuItem();
            this.toolStripMenuItem7 = new ToolStripSeparator();
            this.mnuToolLaunchMt4 = new ToolStripMenuItem();
            this.mnuToolMt4DataEditor = new ToolStripMenuItem();
            this.mnuHelp = new ToolStripMenuItem();
            this.mnuHelpHelp = new ToolStripMenuItem();
            this.mnuHelpLicenseCode = new ToolStripMenuItem();
            this.mnuHelpCheckForUpdates = new ToolStripMenuItem();
            this.toolStripMenuItem6 = new ToolStripSeparator();
            this.mnuHelpAbout = new ToolStripMenuItem();
            this.toolStrip1 = new ToolStrip();
            this.tbToolsSettings = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tbToolsDownload = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tbToolsExportMt4 = new ToolStripButton();
            this.tbToolsExportFile = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.tbToolsHaltProcessing = new ToolStripButton();
            this.tbToolsShowChart = new ToolStripButton();
            this.tbToolsShowData = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.tbToolsLaunchMetatrader = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.tbToolsMt4DataEditor = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.btnLicense = new ToolStripButton();
            this.imagesMenu = new ImageList(this.components);
            this.webBrowser1 = new WebBrowser();
            this.imagesFriend = new ImageList(this.components);
            this.btnDonate = new Button();
            this.btnFriendOfBeldelix = new Button();
            this.bannerControl1 = new BannerControl();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.contextMnuSymbols.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuLog.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)this.bannerControl1.PictureBox).BeginInit();
            base.SuspendLayout();
            manager.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.bannerControl1);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            manager.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.splitContainer2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            manager.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.tvDatabase);
            this.splitContainer2.Panel2.Controls.Add(this.lvSymbols);
            manager.ApplyResources(this.tvDatabase, "tvDatabase");
            this.tvDatabase.ImageList = this.imagesDataSource;
            this.tvDatabase.Name = "tvDatabase";
            this.imagesDataSource.ImageStream = (ImageListStreamer)manager.GetObject("imagesDataSource.ImageStream");
            this.imagesDataSource.TransparentColor = Color.Transparent;
            this.imagesDataSource.Images.SetKeyName(0, "data.png");
            this.lvSymbols.AllowColumnReorder = true;
            manager.ApplyResources(this.lvSymbols, "lvSymbols");
            this.lvSymbols.ContextMenuStrip = this.contextMnuSymbols;
            this.lvSymbols.FullRowSelect = true;
            this.lvSymbols.HideSelection = false;
            this.lvSymbols.Name = "lvSymbols";
            this.lvSymbols.SmallImageList = this.imagesListView;
            this.lvSymbols.UseCompatibleStateImageBehavior = false;
            this.lvSymbols.View = View.Details;
            this.lvSymbols.ColumnClick += new ColumnClickEventHandler(this.lvSymbols_ColumnClick);
            this.lvSymbols.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.lvSymbols_ItemSelectionChanged);
            this.lvSymbols.SelectedIndexChanged += new EventHandler(this.lvSymbols_SelectedIndexChanged);
            this.lvSymbols.MouseClick += new MouseEventHandler(this.lvSymbols_MouseClick);
            this.contextMnuSymbols.Items.AddRange(new ToolStripItem[] { this.contextMnuDownload, this.contextMnuExportToMt4, this.contextMnuExportToFile, this.toolStripMenuItem4, this.contextMnuShowChart, this.contextMnuShowData, this.toolStripMenuItem3, this.contextMnuHaltProcessing });
            this.contextMnuSymbols.Name = "contextMnuSymbols";
            manager.ApplyResources(this.contextMnuSymbols, "contextMnuSymbols");
            manager.ApplyResources(this.contextMnuDownload, "contextMnuDownload");
            this.contextMnuDownload.Name = "contextMnuDownload";
            this.contextMnuDownload.Click += new EventHandler(this.contextMnuDownload_Click);
            manager.ApplyResources(this.contextMnuExportToMt4, "contextMnuExportToMt4");
            this.contextMnuExportToMt4.Name = "contextMnuExportToMt4";
            this.contextMnuExportToMt4.Click += new EventHandler(this.contextMnuExportToMt4_Click);
            manager.ApplyResources(this.contextMnuExportToFile, "contextMnuExportToFile");
            this.contextMnuExportToFile.Name = "contextMnuExportToFile";
            this.contextMnuExportToFile.Click += new EventHandler(this.contextMnuExportToFile_Click);
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            manager.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            manager.ApplyResources(this.contextMnuShowChart, "contextMnuShowChart");
            this.contextMnuShowChart.Name = "contextMnuShowChart";
            this.contextMnuShowChart.Click += new EventHandler(this.contextMnuShowChart_Click);
            manager.ApplyResources(this.contextMnuShowData, "contextMnuShowData");
            this.contextMnuShowData.Name = "contextMnuShowData";
            this.contextMnuShowData.Click += new EventHandler(this.contextMnuShowData_Click);
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            manager.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.contextMnuHaltProcessing.Name = "contextMnuHaltProcessing";
            manager.ApplyResources(this.contextMnuHaltProcessing, "contextMnuHaltProcessing");
            this.contextMnuHaltProcessing.Click += new EventHandler(this.contextMnuHaltProcessing_Click);
            this.imagesListView.ImageStream = (ImageListStreamer)manager.GetObject("imagesListView.ImageStream");
            this.imagesListView.TransparentColor = Color.Transparent;
            this.imagesListView.Images.SetKeyName(0, "money2.png");
            manager.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.lvLog);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            manager.ApplyResources(this.lvLog, "lvLog");
            this.lvLog.ContextMenuStrip = this.contextMenuLog;
            this.lvLog.FullRowSelect = true;
            this.lvLog.Name = "lvLog";
            this.lvLog.SmallImageList = this.imagesListView;
            this.lvLog.UseCompatibleStateImageBehavior = false;
            this.lvLog.View = View.Details;
            this.lvLog.KeyDown += new KeyEventHandler(this.lvLog_KeyDown);
            this.lvLog.KeyPress += new KeyPressEventHandler(this.lvLog_KeyPress);
            this.contextMenuLog.Items.AddRange(new ToolStripItem[] { this.contextMnuLogCopy, this.contextMnuLogCopyAll, this.toolStripMenuItem8, this.contextMnuLogClear });
            this.contextMenuLog.Name = "contextMnuSymbols";
            manager.ApplyResources(this.contextMenuLog, "contextMenuLog");
            this.contextMnuLogCopy.Name = "contextMnuLogCopy";
            manager.ApplyResources(this.contextMnuLogCopy, "contextMnuLogCopy");
            this.contextMnuLogCopy.Click += new EventHandler(this.contextMnuLogCopy_Click);
            this.contextMnuLogCopyAll.Name = "contextMnuLogCopyAll";
            manager.ApplyResources(this.contextMnuLogCopyAll, "contextMnuLogCopyAll");
            this.contextMnuLogCopyAll.Click += new EventHandler(this.contextMnuLogCopyAll_Click);
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            manager.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            this.contextMnuLogClear.Name = "contextMnuLogClear";
            manager.ApplyResources(this.contextMnuLogClear, "contextMnuLogClear");
            this.contextMnuLogClear.Click += new EventHandler(this.contextMnuLogClear_Click);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1 });
            manager.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            manager.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.mnuFile, this.toolsToolStripMenuItem, this.mnuHelp });
            manager.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            this.mnuFile.DropDownItems.AddRange(new ToolStripItem[] { this.mnuFileSettings, this.toolStripMenuItem2, this.mnuExit });
            this.mnuFile.Name = "mnuFile";
            manager.ApplyResources(this.mnuFile, "mnuFile");
            manager.ApplyResources(this.mnuFileSettings, "mnuFileSettings");
            this.mnuFileSettings.Name = "mnuFileSettings";
            this.mnuFileSettings.Click += new EventHandler(this.mnuFileSettings_Click);
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            manager.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.mnuExit.Name = "mnuExit";
            manager.ApplyResources(this.mnuExit, "mnuExit");
            this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.mnuToolDownload, this.toolStripMenuItem1, this.mnuToolExportMt4, this.mnuToolExportFile, this.toolStripMenuItem5, this.mnuToolShowChart, this.mnuToolShowData, this.toolStripMenuItem7, this.mnuToolLaunchMt4, this.mnuToolMt4DataEditor });
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            manager.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            manager.ApplyResources(this.mnuToolDownload, "mnuToolDownload");
            this.mnuToolDownload.Name = "mnuToolDownload";
            this.mnuToolDownload.Click += new EventHandler(this.mnuToolDownload_Click);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            manager.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            manager.ApplyResources(this.mnuToolExportMt4, "mnuToolExportMt4");
            this.mnuToolExportMt4.Name = "mnuToolExportMt4";
            this.mnuToolExportMt4.Click += new EventHandler(this.mnuToolExportMt4_Click);
            manager.ApplyResources(this.mnuToolExportFile, "mnuToolExportFile");
            this.mnuToolExportFile.Name = "mnuToolExportFile";
            this.mnuToolExportFile.Click += new EventHandler(this.mnuToolExportFile_Click);
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            manager.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            manager.ApplyResources(this.mnuToolShowChart, "mnuToolShowChart");
            this.mnuToolShowChart.Name = "mnuToolShowChart";
            this.mnuToolShowChart.Click += new EventHandler(this.mnuToolShowChart_Click);
            manager.ApplyResources(this.mnuToolShowData, "mnuToolShowData");
            this.mnuToolShowData.Name = "mnuToolShowData";
            this.mnuToolShowData.Click += new EventHandler(this.mnuToolShowData_Click);
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            manager.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            manager.ApplyResources(this.mnuToolLaunchMt4, "mnuToolLaunchMt4");
            this.mnuToolLaunchMt4.Name = "mnuToolLaunchMt4";
            this.mnuToolLaunchMt4.Click += new EventHandler(this.mnuToolLaunchMt4_Click);
            manager.ApplyResources(this.mnuToolMt4DataEditor, "mnuToolMt4DataEditor");
            this.mnuToolMt4DataEditor.Name = "mnuToolMt4DataEditor";
            this.mnuToolMt4DataEditor.Click += new EventHandler(this.mnuToolMt4DataEditor_Click);
            this.mnuHelp.DropDownItems.AddRange(new ToolStripItem[] { this.mnuHelpHelp, this.mnuHelpLicenseCode, this.mnuHelpCheckForUpdates, this.toolStripMenuItem6, this.mnuHelpAbout });
            this.mnuHelp.Name = "mnuHelp";
            manager.ApplyResources(this.mnuHelp, "mnuHelp");
            manager.ApplyResources(this.mnuHelpHelp, "mnuHelpHelp");
            this.mnuHelpHelp.Name = "mnuHelpHelp";
            this.mnuHelpHelp.Click += new EventHandler(this.mnuHelpHelp_Click);
            this.mnuHelpLicenseCode.Name = "mnuHelpLicenseCode";
            manager.ApplyResources(this.mnuHelpLicenseCode, "mnuHelpLicenseCode");
            this.mnuHelpLicenseCode.Click += new EventHandler(this.mnuHelpLicenseCode_Click);
            this.mnuHelpCheckForUpdates.Name = "mnuHelpCheckForUpdates";
            manager.ApplyResources(this.mnuHelpCheckForUpdates, "mnuHelpCheckForUpdates");
            this.mnuHelpCheckForUpdates.Click += new EventHandler(this.mnuHelpCheckForUpdates_Click);
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            manager.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            manager.ApplyResources(this.mnuHelpAbout, "mnuHelpAbout");
            this.mnuHelpAbout.Click += new EventHandler(this.mnuHelpAbout_Click);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tbToolsSettings, this.toolStripSeparator1, this.tbToolsDownload, this.toolStripSeparator2, this.tbToolsExportMt4, this.tbToolsExportFile, this.toolStripSeparator4, this.tbToolsHaltProcessing, this.tbToolsShowChart, this.tbToolsShowData, this.toolStripSeparator3, this.toolStripSeparator5, this.tbToolsLaunchMetatrader, this.toolStripSeparator6, this.tbToolsMt4DataEditor, this.toolStripSeparator7, this.btnLicense });
            manager.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.tbToolsSettings.DisplayStyle = ToolStripItemDisplayStyle.Image;
            manager.ApplyResources(this.tbToolsSettings, "tbToolsSettings");
            this.tbToolsSettings.Name = "tbToolsSettings";
            this.tbToolsSettings.Click += new EventHandler(this.tbToolsSettings_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            manager.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.tbToolsDownload.DisplayStyle = ToolStripItemDisplayStyle.Image;
            manager.ApplyResources(this.tbToolsDownload, "tbToolsDownload");
            this.tbToolsDownload.Name = "tbToolsDownload";
            this.tbToolsDownload.Click += new EventHandler(this.tbToolsDownload_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            manager.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.tbToolsExportMt4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            manager.ApplyResources(this.tbToolsExportMt4, "tbToolsExportMt4");
            this.tbToolsExportMt4.Name = "tbToolsExportMt4";
            this.tbToolsExportMt4.Click += new EventHandler(this.tbToolsExportMt4_Click);
            this.tbToolsExportFile.DisplayStyle = ToolStripItemDisplayStyle.Image;
            manager.ApplyResources(this.tbToolsExportFile, "tbToolsExportFile");
            this.tbToolsExportFile.Name = "tbToolsExportFile";
            this.tbToolsExportFile.Click += new EventHandler(this.tbToolsExportFile_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            manager.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.tbToolsHaltProcessing.DisplayStyle = ToolStripItemDisplayStyle.Image;
            manager.ApplyResources(this.tbToolsHaltProcessing, "tbToolsHaltProcessing");
            this.tbToolsHaltProcessing.Name = "tbToolsHaltProcessing";
            this.tbToolsHaltProcessing.Click += new EventHandler(this.tbToolsHaltProcessing_Click);
            this.tbToolsShowChart.DisplayStyle = ToolStripItemDisplayStyle.Image;
            manager.ApplyResources(this.tbToolsShowChart, "tbToolsShowChart");
            this.tbToolsShowChart.Name = "tbToolsShowChart";
            this.tbToolsShowChart.Click += new EventHandler(this.tbToolsShowChart_Click);
            this.tbToolsShowData.DisplayStyle = ToolStripItemDisplayStyle.Image;
            manager.ApplyResources(this.tbToolsShowData, "tbToolsShowData");
            this.tbToolsShowData.Name = "tbToolsShowData";
            this.tbToolsShowData.Click += new EventHandler(this.tbToolsShowData_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            manager.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            manager.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.tbToolsLaunchMetatrader.DisplayStyle = ToolStripItemDisplayStyle.Image;
            manager.ApplyResources(this.tbToolsLaunchMetatrader, "tbToolsLaunchMetatrader");
            this.tbToolsLaunchMetatrader.Name = "tbToolsLaunchMetatrader";
            this.tbToolsLaunchMetatrader.Click += new EventHandler(this.tbToolsLaunchMetatrader_Click);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            manager.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.tbToolsMt4DataEditor.DisplayStyle = ToolStripItemDisplayStyle.Image;
            manager.ApplyResources(this.tbToolsMt4DataEditor, "tbToolsMt4DataEditor");
            this.tbToolsMt4DataEditor.Name = "tbToolsMt4DataEditor";
            this.tbToolsMt4DataEditor.Click += new EventHandler(this.tbToolsMt4DataEditor_Click);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            manager.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.btnLicense.DisplayStyle = ToolStripItemDisplayStyle.Image;
            manager.ApplyResources(this.btnLicense, "btnLicense");
            this.btnLicense.Name = "btnLicense";
            this.btnLicense.Click += new EventHandler(this.btnLicense_Click);
            this.imagesMenu.ImageStream = (ImageListStreamer)manager.GetObject("imagesMenu.ImageStream");
            this.imagesMenu.TransparentColor = Color.Transparent;
            this.imagesMenu.Images.SetKeyName(0, "gear.png");
            this.webBrowser1.AllowWebBrowserDrop = false;
            manager.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            this.imagesFriend.ImageStream = (ImageListStreamer)manager.GetObject("imagesFriend.ImageStream");
            this.imagesFriend.TransparentColor = Color.Transparent;
            this.imagesFriend.Images.SetKeyName(0, "star - silver2.png");
            this.imagesFriend.Images.SetKeyName(1, "star - gold2.png");
            manager.ApplyResources(this.btnDonate, "btnDonate");
            this.btnDonate.FlatAppearance.BorderSize = 0;
            this.btnDonate.Name = "btnDonate";
            this.btnDonate.UseVisualStyleBackColor = true;
            this.btnDonate.Click += new EventHandler(this.btnDonate_Click);
            manager.ApplyResources(this.btnFriendOfBeldelix, "btnFriendOfBeldelix");
            this.btnFriendOfBeldelix.BackColor = Color.WhiteSmoke;
            this.btnFriendOfBeldelix.FlatAppearance.BorderSize = 0;
            this.btnFriendOfBeldelix.ImageList = this.imagesFriend;
            this.btnFriendOfBeldelix.Name = "btnFriendOfBeldelix";
            this.btnFriendOfBeldelix.UseVisualStyleBackColor = false;
            this.btnFriendOfBeldelix.Click += new EventHandler(this.btnFriendOfBeldelix_Click);
            manager.ApplyResources(this.bannerControl1, "bannerControl1");
            this.bannerControl1.BackColor = Color.LavenderBlush;
            this.bannerControl1.BorderStyle = BorderStyle.FixedSingle;
            this.bannerControl1.Name = "bannerControl1";
            this.bannerControl1.PictureBox.ErrorImage = Resources2.PictureBoxBanner_Image;
            this.bannerControl1.PictureBox.Image = Resources2.PictureBoxBanner_Image;
            this.bannerControl1.PictureBox.ImeMode = (ImeMode)manager.GetObject("bannerControl1.PictureBox.ImeMode");
            this.bannerControl1.PictureBox.InitialImage = Resources2.PictureBoxBanner_Image;
            this.bannerControl1.PictureBox.Location = (Point)manager.GetObject("bannerControl1.PictureBox.Location");
            this.bannerControl1.PictureBox.Name = "pictureBox1";
            this.bannerControl1.PictureBox.Size = (Size)manager.GetObject("bannerControl1.PictureBox.Size");
            this.bannerControl1.PictureBox.SizeMode = (PictureBoxSizeMode)manager.GetObject("bannerControl1.PictureBox.SizeMode");
            this.bannerControl1.PictureBox.TabIndex = (int)manager.GetObject("bannerControl1.PictureBox.TabIndex");
            this.bannerControl1.PictureBox.TabStop = false;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.btnDonate);
            base.Controls.Add(this.btnFriendOfBeldelix);
            base.Controls.Add(this.webBrowser1);
            base.Controls.Add(this.splitContainer1);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.statusStrip1);
            base.Controls.Add(this.menuStrip1);
            base.MainMenuStrip = this.menuStrip1;
            base.Name = "MainForm";
            base.Load += new EventHandler(this.MainForm_Load);
            base.Shown += new EventHandler(this.MainForm_Shown);
            base.ResizeEnd += new EventHandler(this.MainForm_Resize);
            base.Resize += new EventHandler(this.MainForm_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.contextMnuSymbols.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.contextMenuLog.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)this.bannerControl1.PictureBox).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Action commands are enabled only when something is selected and no selected row has a
        /// request in progress; the halt commands are enabled exactly when one does.
        /// </summary>
        private void UpdateCommandState()
        {
            bool enabled = this.lvSymbols.SelectedItems.Count > 0;
            bool flag2 = false;
            foreach (ListViewItem item in this.lvSymbols.SelectedItems)
            {
                SymbolDownloadState tag = (SymbolDownloadState)item.Tag;
                if (tag.RequestInProgress)
                {
                    flag2 = true;
                }
            }
            // For example, with two rows selected and one of them downloading, flag2 is true, so
            // every action is disabled and halt is enabled. With nothing selected, both sets are
            // off.
            bool flag3 = flag2 ? false : enabled;
            this.mnuToolExportMt4.Enabled = flag3;
            this.mnuToolDownload.Enabled = flag3;
            this.mnuToolExportFile.Enabled = flag3;
            this.mnuToolShowChart.Enabled = flag3;
            this.mnuToolShowData.Enabled = flag3;
            this.tbToolsDownload.Enabled = flag3;
            this.tbToolsExportMt4.Enabled = flag3;
            this.tbToolsExportFile.Enabled = flag3;
            this.tbToolsShowChart.Enabled = flag3;
            this.tbToolsShowData.Enabled = flag3;
            this.contextMnuDownload.Enabled = flag3;
            this.contextMnuExportToMt4.Enabled = flag3;
            this.contextMnuExportToFile.Enabled = flag3;
            this.contextMnuShowChart.Enabled = flag3;
            this.contextMnuShowData.Enabled = flag3;
            this.contextMnuHaltProcessing.Enabled = flag2;
            this.tbToolsHaltProcessing.Enabled = flag2;
        }

        /// <summary>
        /// Exact, case-sensitive match against Class29.LicenseCode, used through
        /// invalidKeyPredicate.
        /// </summary>
        private static bool IsCurrentLicenseCode(string key)
        {
            return key == Class29.LicenseCode;
        }

    }
}
