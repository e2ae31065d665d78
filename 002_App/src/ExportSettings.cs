/*
 * Holds the options for one MT4 data export: the target terminal, the timeframes to generate, the
 * date range, and the flags and format versions that shape the HST and FXT output.
 */
using System;
using System.Collections.Generic;
using Beldelix.DataExport.Mt4;

namespace App
{
    public sealed class ExportSettings
    {
        public TimeZoneInfo AdjustTimeZone { get; set; }
        public Mt4Terminal Terminal { get; set; }
        public List<Mt4Timeframe> GenerationPeriods { get; set; }
        public ConfigItem Mt4Info { get; set; }

        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public bool MakeFxtReadOnly { get; set; }
        public bool OverwriteExistingFiles { get; set; }
        public bool FilterDuplicateTicks { get; set; }
        public bool SuppressVolume { get; set; }
        public bool EmbedSpread { get; set; }

        public int SpreadPadding { get; set; }
        public bool IncludeWeekends { get; set; }

        public HstFormatVersion HstVersion { get; set; }
        public FxtFormatVersion FxtVersion { get; set; }

        /// <summary>
        /// Creates the list and objects up front so callers can use them without null checks. The
        /// default format pair matches TerminalVersion.ClassicTerminal, and weekends are included.
        /// The other flags start false, SpreadPadding starts at 0, and both dates start at
        /// DateTime.MinValue.
        /// </summary>
        public ExportSettings()
        {
            GenerationPeriods = new List<Mt4Timeframe>();
            Mt4Info = new ConfigItem();
            Terminal = new Mt4Terminal();

            HstVersion = HstFormatVersion.Hst400;
            FxtVersion = FxtFormatVersion.Version402;

            IncludeWeekends = true;
        }
    }
}
