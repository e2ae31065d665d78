using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Beldelix.DataExport.Mt4
{
    /// <summary>
    /// An MT4 terminal: the install folder holding terminal.exe, the data folder (the install
    /// folder itself, or from build 600 on one under %APPDATA%\MetaQuotes\Terminal), the trade
    /// server whose history is exported, and the export folders derived from these. A folder set
    /// through HstDir or FxtDir replaces the derived one.
    /// </summary>
    public class Mt4Terminal
    {
        private string hstDir;
        private string fxtDir;

        public Mt4Terminal() : this(string.Empty, string.Empty, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// Takes the last data folder that belongs to the install folder and its first server.
        /// </summary>
        public Mt4Terminal(string installDir) : this(installDir, string.Empty, string.Empty, string.Empty)
        {
            BaseDataDir = TerminalLocations.LastOrDefault() ?? string.Empty;
            ServerName = Servers.FirstOrDefault() ?? string.Empty;
        }

        public Mt4Terminal(string installDir, string baseDataDir, string serverName, string launchCmdLineArgs)
        {
            InstallDir = installDir;
            BaseDataDir = baseDataDir;
            ServerName = serverName;
            LaunchCmdLineArgs = launchCmdLineArgs;
        }

        public string InstallDir { get; set; }
        public string BaseDataDir { get; set; }
        public string ServerName { get; set; }
        public string LaunchCmdLineArgs { get; set; }

        /// <summary>
        /// The data folder; without one the install folder holds the data.
        /// </summary>
        public string TerminalLocation
        {
            get { return string.IsNullOrEmpty(BaseDataDir) ? InstallDir : BaseDataDir; }
            set { BaseDataDir = value; }
        }

        public string HstDir
        {
            get { return hstDir ?? DataPath("history", ServerName); }
            set { hstDir = value; }
        }

        public string FxtDir
        {
            get { return fxtDir ?? DataPath("tester", "history"); }
            set { fxtDir = value; }
        }

        public string ExpertsDir
        {
            get { return TerminalBuildNo >= 600 ? DataPath("MQL4", "Experts") : DataPath("experts"); }
        }

        public bool IsValid
        {
            get { return !string.IsNullOrEmpty(InstallDir) && File.Exists(Path.Combine(InstallDir, "terminal.exe")); }
        }

        /// <summary>
        /// The build number is the last part of terminal.exe's file version (4.0.0.1090 is build
        /// 1090); 0 when there is no terminal.
        /// </summary>
        public int TerminalBuildNo
        {
            get { return IsValid ? FileVersionInfo.GetVersionInfo(Path.Combine(InstallDir, "terminal.exe")).FilePrivatePart : 0; }
        }

        /// <summary>
        /// The servers with a folder under the data folder's history folder.
        /// </summary>
        public List<string> Servers
        {
            get
            {
                string history = DataPath("history");
                return Directory.Exists(history) ? Directory.GetDirectories(history).Select(Path.GetFileName).ToList() : new List<string>();
            }
        }

        /// <summary>
        /// The install folder, then each data folder under %APPDATA%\MetaQuotes\Terminal whose
        /// origin.txt names the install folder.
        /// </summary>
        public List<string> TerminalLocations
        {
            get
            {
                List<string> locations = new List<string>();
                if (string.IsNullOrEmpty(InstallDir))
                    return locations;
                locations.Add(InstallDir);
                string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MetaQuotes", "Terminal");
                if (Directory.Exists(root))
                    foreach (string dir in Directory.GetDirectories(root))
                    {
                        string origin = Path.Combine(dir, "origin.txt");
                        if (File.Exists(origin) && string.Equals(File.ReadAllText(origin).Trim().TrimEnd('\\', '/'), InstallDir.TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase))
                            locations.Add(dir);
                    }
                return locations;
            }
        }

        public Mt4Terminal Copy()
        {
            return (Mt4Terminal)MemberwiseClone();
        }

        /// <summary>
        /// A folder under the data folder, or empty while the data folder or a part is unknown.
        /// </summary>
        private string DataPath(params string[] parts)
        {
            if (string.IsNullOrEmpty(TerminalLocation) || parts.Any(string.IsNullOrEmpty))
                return string.Empty;
            return Path.Combine(new[] { TerminalLocation }.Concat(parts).ToArray());
        }
    }
}
