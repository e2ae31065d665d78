/*
 * Holds one quote record: a timestamp, bid and ask prices, and bid and ask volumes, each read and
 * written through a property over a private field with no added logic.
 */
using System;


namespace Beldelix.Model
{
    public class Tick
    {
        private DateTime timestamp;
        private double bid;
        private double ask;
        private double bidVolume;
        private double askVolume;

        #region Construction

        /// <summary>
        /// Fields keep their defaults, DateTime.MinValue and 0.0, until each property is set.
        /// </summary>
        public Tick() {}

        #endregion


        #region Properties

        public DateTime Timestamp
        {
            get { return this.timestamp; }
            set { this.timestamp = value; }
        }

        public double Bid
        {
            get { return this.bid; }
            set { this.bid = value; }
        }

        public double Ask
        {
            get { return this.ask; }
            set { this.ask = value; }
        }

        public double BidVolume
        {
            get { return this.bidVolume; }
            set { this.bidVolume = value; }
        }

        public double AskVolume
        {
            get { return this.askVolume; }
            set { this.askVolume = value; }
        }

        #endregion
    }
}
