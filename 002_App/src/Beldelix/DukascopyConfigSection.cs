using System.Configuration;

namespace Beldelix
{
    /// <summary>
    /// Where the downloaded ticks are stored and how the download reaches the data server.
    /// </summary>
    public sealed class DukascopyConfigSection : ConfigurationSection
    {
        [ConfigurationProperty("storeLocation", DefaultValue = "")]
        public string StoreLocation { get { return (string)this["storeLocation"]; } set { this["storeLocation"] = value; } }

        [ConfigurationProperty("useProxy", DefaultValue = false)]
        public bool UseProxy { get { return (bool)this["useProxy"]; } set { this["useProxy"] = value; } }

        [ConfigurationProperty("proxyServer", DefaultValue = "")]
        public string ProxyServer { get { return (string)this["proxyServer"]; } set { this["proxyServer"] = value; } }

        [ConfigurationProperty("proxyPort", DefaultValue = 0)]
        public int ProxyPort { get { return (int)this["proxyPort"]; } set { this["proxyPort"] = value; } }

        [ConfigurationProperty("proxyUsername", DefaultValue = "")]
        public string ProxyUsername { get { return (string)this["proxyUsername"]; } set { this["proxyUsername"] = value; } }

        [ConfigurationProperty("proxyPassword", DefaultValue = "")]
        public string ProxyPassword { get { return (string)this["proxyPassword"]; } set { this["proxyPassword"] = value; } }

        [ConfigurationProperty("proxyDomain", DefaultValue = "")]
        public string ProxyDomain { get { return (string)this["proxyDomain"]; } set { this["proxyDomain"] = value; } }
    }
}
