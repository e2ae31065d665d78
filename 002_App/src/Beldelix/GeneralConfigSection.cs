using System.Configuration;

namespace Beldelix
{
    /// <summary>
    /// Whether the disclaimer was accepted, and from which folder the program last ran.
    /// </summary>
    public sealed class GeneralConfigSection : ConfigurationSection
    {
        [ConfigurationProperty("disclaimerAccepted", DefaultValue = false)]
        public bool DisclaimerAccepted { get { return (bool)this["disclaimerAccepted"]; } set { this["disclaimerAccepted"] = value; } }

        [ConfigurationProperty("lastRunDirectory", DefaultValue = "")]
        public string LastRunDirectory { get { return (string)this["lastRunDirectory"]; } set { this["lastRunDirectory"] = value; } }
    }
}
