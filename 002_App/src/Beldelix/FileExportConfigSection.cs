using System;
using System.Configuration;
using System.Linq;

namespace Beldelix
{
    /// <summary>
    /// The last choices of the file export dialog. The time zone is kept by its id and read back
    /// from the zones the dialog lists: the system's, else the catalog's custom ones. A fresh
    /// section names no timeframe.
    /// </summary>
    public sealed class FileExportConfigSection : ConfigurationSection
    {
        [ConfigurationProperty("fromDate")]
        public DateTime FromDate { get { return (DateTime)this["fromDate"]; } set { this["fromDate"] = value; } }

        [ConfigurationProperty("toDate")]
        public DateTime ToDate { get { return (DateTime)this["toDate"]; } set { this["toDate"] = value; } }

        [ConfigurationProperty("timeframeId", DefaultValue = -1)]
        public int TimeframeId { get { return (int)this["timeframeId"]; } set { this["timeframeId"] = value; } }

        [ConfigurationProperty("timeZone", DefaultValue = "")]
        private string TimeZoneId { get { return (string)this["timeZone"]; } set { this["timeZone"] = value; } }

        public TimeZoneInfo TimeZone
        {
            get { return TimeZoneId.Length == 0 ? null : TimeZoneInfo.GetSystemTimeZones().FirstOrDefault(z => z.Id == TimeZoneId) ?? App.TimeZoneCatalog.GetZones().FirstOrDefault(z => z.Id == TimeZoneId); }
            set { TimeZoneId = value == null ? string.Empty : value.Id; }
        }

        [ConfigurationProperty("outputDirectory", DefaultValue = "")]
        public string OutputDirectory { get { return (string)this["outputDirectory"]; } set { this["outputDirectory"] = value; } }

        [ConfigurationProperty("isTemplateFormat", DefaultValue = false)]
        public bool IsTemplateFormat { get { return (bool)this["isTemplateFormat"]; } set { this["isTemplateFormat"] = value; } }

        [ConfigurationProperty("formatName", DefaultValue = "")]
        public string FormatName { get { return (string)this["formatName"]; } set { this["formatName"] = value; } }

        [ConfigurationProperty("isCustomFormat", DefaultValue = false)]
        public bool IsCustomFormat { get { return (bool)this["isCustomFormat"]; } set { this["isCustomFormat"] = value; } }

        [ConfigurationProperty("includeHeader", DefaultValue = false)]
        public bool IncludeHeader { get { return (bool)this["includeHeader"]; } set { this["includeHeader"] = value; } }

        [ConfigurationProperty("fileNameTemplate", DefaultValue = "")]
        public string FileNameTemplate { get { return (string)this["fileNameTemplate"]; } set { this["fileNameTemplate"] = value; } }

        [ConfigurationProperty("dataFormat", DefaultValue = "")]
        public string DataFormat { get { return (string)this["dataFormat"]; } set { this["dataFormat"] = value; } }
    }
}
