/*
 * Holds one price bar: begin and end times, open, high, low and close prices as decimals, and
 * volume as a double. The constructor stores each value through its property without checks, so a
 * high below the low or an end before the begin is kept as given.
 */
using System;

namespace Beldelix.Model
{
    public class Bar
    {
        private DateTime _Timestamp;
        private DateTime _EndTime;
        private decimal _Open;
        private decimal _High;
        private decimal _Low;
        private decimal _Close;
        private double _Volume;

        public Bar(DateTime beginTime, DateTime endTime, decimal open, decimal high, decimal low, decimal close, double volume)
        {
            Timestamp = beginTime;
            EndTime = endTime;
            Open = open;
            High = high;
            Low = low;
            Close = close;
            Volume = volume;
        }

        public DateTime Timestamp
        {
            get => _Timestamp;
            set => _Timestamp = value;
        }

        /// <summary>
        /// Read-only alias of Timestamp with no field of its own, so it changes whenever Timestamp
        /// is set.
        /// </summary>
        public DateTime BeginTime
        {
            get
            {
                return Timestamp;
            }
        }

        public DateTime EndTime
        {
            get => _EndTime;
            set => _EndTime = value;
        }

        public decimal Open
        {
            get => _Open;
            set => _Open = value;
        }

        public decimal High
        {
            get => _High;
            set => _High = value;
        }

        public decimal Low
        {
            get => _Low;
            set => _Low = value;
        }

        public decimal Close
        {
            get => _Close;
            set => _Close = value;
        }

        public double Volume
        {
            get => _Volume;
            set => _Volume = value;
        }
    }
}
