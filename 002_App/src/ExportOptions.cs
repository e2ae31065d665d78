using System;
using Beldelix.Model;
namespace App
{
    /// <summary>
    /// Settings for one export run. Defaults give a copy of the OpenColumn layout, a fifteen-minute
    /// timeframe and a stored default file name; the date range starts at DateTime.MinValue until
    /// it is set.
    /// </summary>
    public sealed class ExportOptions
    {
        /// <summary>
        /// Gets or sets the Time Zone Adjustment.
        /// </summary>
        /// <value>The time zone adjustment or NULL.</value>
        private TimeZoneInfo _adjustTimeZone;
        /// <summary>
        /// Gets or sets the candle timeframe.
        /// </summary>
        /// <value>The candle timeframe.</value>
        private Timeframe _timeframe;
        /// <summary>
        /// Gets or sets the output filename.
        /// </summary>
        /// <value>The output filename.</value>
        private string _outputFilename;
        /// <summary>
        /// Get or select the from Date.
        /// </summary>
        /// <value>The from Date.</value>
        private DateTime _fromDate;
        /// <summary>
        /// Get or select the to Date.
        /// </summary>
        /// <value>The to Date.</value>
        private DateTime _toDate;
        /// <summary>
        /// Gets or sets the output format.
        /// </summary>
        /// <value>The format.</value>
        private ExportFormat _format;
        public ExportOptions()
        {
            // Copy, not the shared instance, so editing the chosen layout in these options leaves
            // ExportFormat.OpenColumn unchanged.
            Format = new ExportFormat(ExportFormat.OpenColumn);
            Timeframe = Timeframe.FifteenMinute;
            OutputFilename = StringTable.ReadString(14578);
        }
        /// <summary>
        /// May be null, meaning no time zone shift is applied.
        /// </summary>
        public TimeZoneInfo AdjustTimeZone
        {
            get => _adjustTimeZone;
            set => _adjustTimeZone = value;
        }
        public Timeframe Timeframe
        {
            get => _timeframe;
            set => _timeframe = value;
        }
        public string OutputFilename
        {
            get => _outputFilename;
            set => _outputFilename = value;
        }
        /// <summary>
        /// No check ties FromDate to ToDate; callers must make sure the range runs forward.
        /// </summary>
        public DateTime FromDate
        {
            get => _fromDate;
            set => _fromDate = value;
        }
        public DateTime ToDate
        {
            get => _toDate;
            set => _toDate = value;
        }
        public ExportFormat Format
        {
            get => _format;
            set => _format = value;
        }
    }
}
