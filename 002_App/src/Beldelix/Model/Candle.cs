using System;

namespace Beldelix.Model
{
    /// <summary>
    /// A type of financial time series data that shows the opening high, low, closing price 
    /// and maybe volume for a time interval.
    /// </summary>
    public class Candle
    {
        /// <summary>
        /// The exact timestamp for the candle, can include seconds granularity.
        /// </summary>
        private DateTime _timestamp;
        /// <summary>
        /// The timestamp for the candle, including seconds granularity.
        /// </summary>
        public DateTime Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        /// <summary>
        /// The opening price for this candle.
        /// </summary>
        private double _open;
        public double Open
        {
            get { return _open; }
            set { _open = value; }
        }
        /// <summary>
        /// The highest price for this candle.
        /// </summary>
        private double _high;
        public double High
        {
            get { return _high; }
            set { _high = value; }
        }
        /// <summary>
        /// The lowest price for this candle.
        /// </summary>
        private double _low;
        public double Low
        {
            get { return _low; }
            set { _low = value; }
        }
        /// <summary>
        /// The closing price for this candle.
        /// </summary>
        private double _close;
        public double Close
        {
            get { return _close; }
            set { _close = value; }
        }
        /// <summary>
        /// The combined volume for this candle. The value should be 0 for
        /// forex data that does not include this information.
        /// </summary>
        private double _volume;
        /// <summary>
        /// Zero means no volume data rather than no trading, so an export cannot tell the two cases
        /// apart.
        /// </summary>
        public double Volume
        {
            get { return _volume; }
            set { _volume = value; }
        }
    }
}
