/*
 * Main window form holding a folder tree, file and detail lists, a browser pane and settings
 * shared across instances in static fields. The static constructor creates the shared settings
 * objects, and the instance constructor sets flags and navigation state before building the
 * controls. InitializeStorage finds the per-user configuration under local application data,
 * copying it from the roaming location when only that one exists, then loads it into
 * CurrentSettings and AppConfiguration. GetSymbolDateRange works out the first and last dates of a
 * symbol's data by calling FindBoundaryFolders on each level of a year/month/day folder tree.
 * Failures end in DateTime.MinValue or a message box, not an exception thrown to the caller.
 */
namespace App
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.IO;
    using System.Web;
    using System.Windows.Forms;
    using Beldelix.Model;

    public sealed partial class MainForm2 : Form
    {
        private static string DataRootPath;
        private static string ArchivePath;
        private static string SymbolFileName;
        private static string CacheFolderName;
        private static string ExportPath;
        private static string LogFilePath;
        private static string LastSelectedSymbol;
        private static int MaxRetryCount;
        private static int RefreshIntervalSeconds;
        private static int TimeoutMs;
        private static int ItemsPerPage;
        private static int ThreadCount;
        private static string ConfigValue1;
        private static string ConfigValue2;
        private static string ConfigValue3;
        private static string ConfigValue4;
        private static string ConfigValue5;
        private static string ConfigValue6;
        private static string ConfigValue7;
        private static string ConfigValue8;
        /// <summary>
        /// Starts as ConfigurationHolder.Configuration and is passed by ref to LoadUserConfig, so
        /// InitializeStorage may replace it with the loaded per-user configuration.
        /// </summary>
        private Configuration AppConfiguration;
        /// <summary>
        /// Static, so every form instance shares one settings object; GetSymbolDateRange reads
        /// DataFolder from it, and InitializeStorage passes it by ref to LoadUserConfig.
        /// </summary>
        private static AppConfig CurrentSettings;
        public static BannerConfig Details;
        /// <summary>
        /// True when the integer resource read in the constructor is nonzero; the same rule sets
        /// ShowToolbar and IsDebugMode.
        /// </summary>
        private bool ShowStatusBar;
        private Mt4PatchRunner Selection;
        private bool ShowToolbar;
        private NavigationState Navigation;
        public static bool IsDebugMode;
        private ListViewItemSorter ViewState;
        private IContainer components;
        private StatusStrip statusStrip;
        private MenuStrip mainMenu;
        private ToolStripMenuItem menuItem1;
        private ToolStripMenuItem menuItem2;
        private ToolStripMenuItem menuItem3;
        private ToolStripMenuItem menuItem4;
        private ToolStrip mainToolbar;
        private ImageList imageList1;
        private ImageList imageList2;
        private ToolStripMenuItem menuItem5;
        private ToolStripSeparator separator1;
        private ToolStripButton toolButton1;
        private ImageList imageList3;
        private ToolStripButton toolButton2;
        private ToolStripSeparator separator2;
        private ToolStripButton toolButton3;
        private ToolStripSeparator separator3;
        private ToolStripMenuItem menuItem6;
        private ToolStripMenuItem menuItem7;
        private ToolStripSeparator separator4;
        private ToolStripMenuItem menuItem8;
        private SplitContainer mainSplitter;
        private GroupBox folderGroup;
        private SplitContainer contentSplitter;
        private TreeView folderTree;
        private ListView fileList;
        private GroupBox detailGroup;
        private ListView detailList;
        private ContextMenuStrip folderContextMenu;
        private ToolStripMenuItem menuItem9;
        private ToolStripMenuItem menuItem10;
        private ContextMenuStrip fileContextMenu;
        private ToolStripMenuItem menuItem11;
        private ToolStripMenuItem menuItem12;
        private ToolStripButton toolButton4;
        private ToolStripMenuItem menuItem13;
        private ToolStripSeparator separator5;
        private ToolStripButton toolButton5;
        private ToolStripMenuItem menuItem14;
        private ToolStripMenuItem editMenu;
        private ToolStripSeparator separator6;
        private ToolStripButton refreshButton;
        private ToolStripSeparator separator7;
        private ToolStripMenuItem viewMenu;
        private ToolStripSeparator separator8;
        private ToolStripSeparator separator9;
        private ToolStripMenuItem toolsMenu;
        private ToolStripButton backButton;
        private ToolStripMenuItem exportMenu;
        private ToolStripMenuItem menuItem15;
        private ToolStripSeparator separator10;
        private ToolStripSeparator separator11;
        private ToolStripMenuItem menuItem16;
        private ToolStripMenuItem menuItem17;
        private ToolStripButton toolButton6;
        private ToolStripSeparator separator12;
        private ToolStripStatusLabel statusLabel;
        private WebBrowser browser;
        private ToolStripMenuItem menuItem18;
        private ToolStripMenuItem menuItem19;
        private ToolStripSeparator separator13;
        private ToolStripMenuItem menuItem20;
        private ToolStripSeparator separator14;
        private ToolStripButton stopButton;
        private Button actionButton;
        private ImageList imageList4;
        private NavigationState pageToggle;
        private Button exportButton;
        private ToolStripMenuItem menuItem21;
        private ToolStripSeparator separator15;
        public ToolStripButton ToolbarRefreshButton;
        private static Predicate<string> FileNameFilter;

        public MainForm2()
        {
            this.AppConfiguration = ConfigurationHolder.Configuration;
            // Any nonzero integer counts as true, so the flag is false only when the resource
            // holds 0.
            this.ShowStatusBar = BinaryResource.ReadInt(15488) != 0;
            this.Selection = PatchRunnerHolder.Instance;
            this.ShowToolbar = BinaryResource.ReadInt(15492) != 0;
            this.Navigation = new NavigationState();
            this.components = NullContainerHolder.Container;
            // Runs after all fields above are set, so code that InitializeComponent reaches sees
            // them already filled in.
            this.InitializeComponent();
        }

        static MainForm2()
        {
            // Built once per process before any instance exists, so InitializeStorage always has
            // an object to hand by ref to LoadUserConfig.
            CurrentSettings = new AppConfig();
            Details = new BannerConfig();
            IsDebugMode = BinaryResource.ReadInt(15496) != 0;
        }

        private void OnRefreshClick(object sender, EventArgs args)
        {
            // Runs BackgroundTaskController first, then hands this form to FormCloser.Run.
            BackgroundTaskController.Run();
            FormCloser.Run(this);
        }

        /// <summary>
        /// Scans the direct subfolders of path and writes the names of the largest and smallest
        /// numeric names into highest and lowest. Both refs keep their incoming values if the
        /// folder is missing or no name parses. For subfolders "2019", "2021" and "notes", highest
        /// becomes "2021", lowest becomes "2019", and "notes" is skipped.
        /// </summary>
        private void FindBoundaryFolders(string path, ref string highest, ref string lowest)
        {
            DirectoryInfo directory = new DirectoryInfo(path);
            // The extreme start values let any parsed value replace them, so a single folder such
            // as the zero-based month "0" sets both bounds.
            int highestValue = -2147483648;
            int lowestValue = 0x7fffffff;
            if (directory.Exists)
            {
                foreach (DirectoryInfo subDirectory in directory.GetDirectories())
                {
                    try
                    {
                        // Names that are not whole numbers, or that overflow int, throw here and
                        // the empty catch skips them.
                        int value = int.Parse(subDirectory.Name);
                        // The comparisons are strict, so with names of equal value such as "7" and
                        // "07" the first one enumerated wins. Which one that is depends on the
                        // order GetDirectories returns.
                        if (value > highestValue)
                        {
                            highestValue = value;
                            highest = subDirectory.Name;
                        }
                        if (value < lowestValue)
                        {
                            lowestValue = value;
                            lowest = subDirectory.Name;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Goes down the newest branch for latest and the oldest branch for earliest: first the
        /// year, then the month inside that year, then the day inside that month. Each result is
        /// DateTime.MinValue when a level has no numeric folder or the numbers do not form a valid
        /// date.
        /// </summary>
        private void GetSymbolDateRange(Symbol symbol, ref DateTime latest, ref DateTime earliest)
        {
            string dataFolder = Convert.ToString(CurrentSettings.DataFolder);
            // An empty setting falls back to the parent of the current working directory.
            if (dataFolder.Equals(""))
            {
                DirectoryInfo currentDirectory = new DirectoryInfo(Directory.GetCurrentDirectory());
                dataFolder = currentDirectory.Parent.FullName;
            }
            string exchangeFolder = string.Format(StringTable.ReadString(19149), dataFolder, symbol.Exchange);
            string newestYear = "";
            string oldestYear = "";
            string newestMonth = "";
            string oldestMonth = "";
            string newestDay = "";
            string oldestDay = "";
            // A throwaway target for the bound a call does not need. Its value is never read.
            string unused = "";
            string root = exchangeFolder;
            this.FindBoundaryFolders(root, ref newestYear, ref oldestYear);
            // Only the newest year's folder is searched for the newest month, so the newest month
            // comes from that year alone.
            this.FindBoundaryFolders(string.Concat(root, StringTable.ReadString(8549), newestYear), ref newestMonth, ref unused);
            this.FindBoundaryFolders(string.Concat(root, StringTable.ReadString(8549), oldestYear), ref unused, ref oldestMonth);
            string[] parts = new string[] { root, StringTable.ReadString(8549), newestYear, StringTable.ReadString(8549), newestMonth, StringTable.ReadString(8549) };
            // The path is built by joining root, year and month with the same table string used
            // between every segment, and that string also ends the path.
            this.FindBoundaryFolders(string.Concat(parts), ref newestDay, ref unused);
            parts = new string[] { root, StringTable.ReadString(8549), oldestYear, StringTable.ReadString(8549), oldestMonth, StringTable.ReadString(8549) };
            this.FindBoundaryFolders(string.Concat(parts), ref unused, ref oldestDay);
            int latestYear = 0;
            int latestMonth = 0;
            int latestDay = 0;
            int earliestYear = 0;
            int earliestMonth = 0;
            int earliestDay = 0;
            try
            {
                latest = DateTime.MinValue;
                // If any level found no folder, its name is still "", and int.Parse throws a
                // FormatException that the catch turns into DateTime.MinValue.
                latestYear = int.Parse(newestYear);
                latestMonth = int.Parse(newestMonth);
                latestDay = int.Parse(newestDay);
                // A year folder named "0" is treated as no data, and latest stays
                // DateTime.MinValue.
                if (latestYear != 0)
                {
                    // Month folders count from zero, so 1 is added. For folders 2021/0/15 this
                    // gives 15 January 2021. A day invalid for that month, such as 2021/1/30,
                    // throws, and the catch sets MinValue.
                    latest = new DateTime(latestYear, latestMonth + 1, latestDay);
                }
            }
            catch (Exception)
            {
                latest = DateTime.MinValue;
            }
            try
            {
                earliest = DateTime.MinValue;
                earliestYear = int.Parse(oldestYear);
                earliestMonth = int.Parse(oldestMonth);
                earliestDay = int.Parse(oldestDay);
                if (earliestYear != 0)
                {
                    // Same zero-based month rule as for latest. For 2019/11/3 this gives 3
                    // December 2019.
                    earliest = new DateTime(earliestYear, earliestMonth + 1, earliestDay);
                }
            }
            catch (Exception)
            {
                earliest = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Both paths are built from the same segments and differ only in the base folder: roaming
        /// application data for the old one, local application data for the new one.
        /// </summary>
        private void InitializeStorage()
        {
            try
            {
                string[] parts = new string[] { Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringTable.ReadString(8549), ScrollHolder.GetValue(), StringTable.ReadString(8549), MetricsCollector2.GetValue(), StringTable.ReadString(19166) };
                string oldConfigPath = string.Concat(parts);
                parts = new string[] { Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringTable.ReadString(8549), ScrollHolder.GetValue(), StringTable.ReadString(8549), MetricsCollector2.GetValue(), StringTable.ReadString(19166) };
                string configPath = string.Concat(parts);
                // Copies only when the local folder is missing and the roaming one exists. Once
                // the local folder exists, later runs skip the copy and load the local file
                // directly.
                if (!Directory.Exists(Path.GetDirectoryName(configPath)) && Directory.Exists(Path.GetDirectoryName(oldConfigPath)))
                {
                    Configuration oldConfiguration = ConfigurationHolder.Configuration;
                    AppConfig oldSettings = new AppConfig();
                    this.LoadUserConfig(oldConfigPath, ref oldSettings, ref oldConfiguration);
                    // Writes the configuration loaded from the roaming path to the local path, so
                    // the load on the next line reads the copied settings.
                    oldConfiguration.SaveAs(configPath);
                }
                // Fills the shared CurrentSettings and this form's AppConfiguration through ref
                // parameters, so later reads of either see the loaded values.
                this.LoadUserConfig(configPath, ref CurrentSettings, ref this.AppConfiguration);
            }
            catch (Exception exception1)
            {
                // Any exception from the copy or the load ends here as an error box showing the
                // product name and the exception message. The settings stay as they were before
                // the call, and the dialog result is not used.
                DialogResult result = MessageBox.Show(string.Format(StringTable.ReadString(19209), ProductNameProvider.GetValue(), exception1.Message), CaptionProvider.GetValue(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
