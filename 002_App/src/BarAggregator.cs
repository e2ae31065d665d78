using System;
using Beldelix.Model;

namespace App {
    /// <summary>
    /// Builds bars from tick data and stores them in the bars collection,
    /// keyed by the start time of each bar.
    /// </summary>
    public sealed class BarAggregator {

        /// <summary>
        /// constructor
        /// </summary>
        public BarAggregator() {}

        /// <summary>
        /// Builds bars from the ticks, starting without a partially filled bar.
        /// </summary>
        public static Bar BuildBar(Ticks ticks, Bars bars, long timeSpan, bool useAsk) {
            return BuildBar(ticks, bars, null, timeSpan, useAsk);
        }

        /// <summary>
        /// Builds bars from the ticks without converting the tick timestamps.
        /// </summary>
        public static Bar BuildBar(Ticks ticks, Bars bars, Bar lastBar, long timeSpan, bool useAsk) {
            return BuildBar(ticks, bars, lastBar, timeSpan, useAsk, null);
        }

        /// <summary>
        /// Updates the bar data from the ticks data.
        /// 
        /// If a time zone is given, the tick timestamps are converted from UTC into it
        /// before they are assigned to a bar.
        /// </summary>
        /// <param name="ticks"></param>
        /// <param name="bars"></param>
        /// <param name="lastBar">the partially filled bar to continue, or null</param>
        /// <param name="timeSpan">bar length in seconds</param>
        /// <param name="useAsk">use the ask side of the ticks instead of the bid side</param>
        /// <param name="timeZone"></param>
        /// <returns>the last bar</returns>
        public static Bar BuildBar(Ticks ticks, Bars bars, Bar lastBar, long timeSpan, bool useAsk, TimeZoneInfo timeZone) {
            foreach (Tick tick in ticks) {

                double price = useAsk ? tick.Ask : tick.Bid;
                // The double-to-decimal cast throws OverflowException for NaN, infinity or values
                // out of decimal range.
                decimal newPrice = (decimal)price;
                double newSize = (double)(useAsk ? tick.AskVolume : tick.BidVolume);
                DateTime time = tick.Timestamp;

                if (timeZone != null) {
                    // ConvertTimeFromUtc throws if the timestamp's Kind is Local.
                    time = TimeZoneInfo.ConvertTimeFromUtc(time, timeZone);
                }

                // Roll to next bar?
                if (lastBar == null || time >= lastBar.EndTime) {
                    if (lastBar != null) {
                        // A bar already stored under the same start time is replaced, so
                        // continuing an unfinished bar overwrites its earlier copy instead of
                        // failing on a duplicate key.
                        if (bars.ContainsKey(lastBar.Timestamp)) bars[lastBar.Timestamp] = lastBar;
                        else bars.Add(lastBar.Timestamp, lastBar);
                    }

                    // A gap in the ticks leaves no empty bars; the next bar starts at the tick's
                    // own slot.
                    DateTime start = CreateNextBarTimestamp(time, timeSpan);
                    lastBar = new Bar(start, start.AddSeconds(timeSpan), newPrice, newPrice, newPrice, newPrice, newSize);
                } else {
                    // Update the partially filled last bar
                    if (lastBar.Low > newPrice) lastBar.Low = newPrice;
                    if (lastBar.High < newPrice) lastBar.High = newPrice;
                    lastBar.Close = newPrice;
                    lastBar.Volume += newSize;
                }
            }

            // The last bar is stored even if unfinished, so that a later call can pass it back as
            // lastBar and extend it.
            if (lastBar != null) {
                if (bars.ContainsKey(lastBar.Timestamp)) bars[lastBar.Timestamp] = lastBar;
                else bars.Add(lastBar.Timestamp, lastBar);
            }
            return lastBar;
        }

        private static DateTime CreateNextBarTimestamp(DateTime time, long spanInSecs) {
            // Integer division floors the seconds since midnight to a multiple of the span, e.g.
            // 10:07:30 (36450 s) with a 300 s span gives 36300 s, a bar starting at 10:05:00. Bars
            // restart at midnight, so a span that does not divide a day leaves a shorter last bar.
            // A zero span throws.
            long seconds = (long)time.TimeOfDay.TotalSeconds / spanInSecs * spanInSecs;
            DateTime timestamp = time.Date;
            return timestamp.AddSeconds(seconds);
        }

    }
}
