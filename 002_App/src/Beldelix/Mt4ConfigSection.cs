using System.Configuration;

namespace Beldelix
{
    /// <summary>
    /// The MT4 terminal the program exports to and launches.
    /// </summary>
    public sealed class Mt4ConfigSection : ConfigurationSection
    {
        [ConfigurationProperty("installDir", DefaultValue = "")]
        public string InstallDir { get { return (string)this["installDir"]; } set { this["installDir"] = value; } }

        [ConfigurationProperty("baseDataDir", DefaultValue = "")]
        public string BaseDataDir { get { return (string)this["baseDataDir"]; } set { this["baseDataDir"] = value; } }

        [ConfigurationProperty("serverName", DefaultValue = "")]
        public string ServerName { get { return (string)this["serverName"]; } set { this["serverName"] = value; } }

        [ConfigurationProperty("launchCmdLineArgs", DefaultValue = "")]
        public string LaunchCmdLineArgs { get { return (string)this["launchCmdLineArgs"]; } set { this["launchCmdLineArgs"] = value; } }
    }
}
