/*
 * Represents a chart time period as a numeric period and offers one shared instance for each
 * standard enum value. ToString turns a period into a localized label. Timeframes collects those
 * shared instances once, in a static constructor, into a single static list ordered from Tick to
 * Weekly. It exposes that list directly, as an array copy, or by enumeration.
 */
namespace Beldelix.Model
{
    public class Timeframe
    {
        private long _period;

        public Timeframe(long period)
        {
            this._period = period;
        }

        public Timeframe(TimeframeEnum period)
        {
            // The enum value is cast to int first and then widened to long.
            this._period = (int)period;
        }

        /// <summary>
        /// Each static field is one shared instance. Because Period has a setter, changing Period
        /// on one of them changes it everywhere it is referenced, including inside the Timeframes
        /// list.
        /// </summary>
        public static Timeframe Tick = new Timeframe(TimeframeEnum.Tick);
        public static Timeframe OneSecond = new Timeframe(TimeframeEnum.OneSecond);
        public static Timeframe TenSecond = new Timeframe(TimeframeEnum.TenSecond);
        public static Timeframe OneMinute = new Timeframe(TimeframeEnum.OneMinute);
        public static Timeframe TwoMinute = new Timeframe(TimeframeEnum.TwoMinute);
        public static Timeframe FiveMinute = new Timeframe(TimeframeEnum.FiveMinute);
        public static Timeframe TenMinute = new Timeframe(TimeframeEnum.TenMinute);
        public static Timeframe FifteenMinute = new Timeframe(TimeframeEnum.FifteenMinute);
        public static Timeframe ThirtyMinute = new Timeframe(TimeframeEnum.ThirtyMinute);
        public static Timeframe OneHour = new Timeframe(TimeframeEnum.OneHour);
        public static Timeframe FourHours = new Timeframe(TimeframeEnum.FourHours);
        public static Timeframe TwelveHours = new Timeframe(TimeframeEnum.TwelveHours);
        public static Timeframe Daily = new Timeframe(TimeframeEnum.Daily);
        public static Timeframe Weekly = new Timeframe(TimeframeEnum.Weekly);

        public long Period
        {
            get { return this._period; }
            set { this._period = value; }
        }

        /// <summary>
        /// The name lists show: Tick, Daily and Weekly by name, any other period as a count of the
        /// largest unit (hour, minute or second) that divides it.
        /// </summary>
        public override string ToString()
        {
            if (_period == (long)TimeframeEnum.Tick) return App.LocalizedStrings.Tick;
            if (_period == (long)TimeframeEnum.Daily) return App.LocalizedStrings.Daily;
            if (_period == (long)TimeframeEnum.Weekly) return App.LocalizedStrings.Weekly;
            // Tick, Daily and Weekly are matched first, so their values never reach these unit
            // tests. The remaining period is treated as seconds and checked from the largest unit
            // down: 7200 gives "2 Hour", 900 fails the hour test and gives "15 Minute", and 45
            // gives "45 Second".
            if (_period % 3600 == 0) return _period / 3600 + " " + App.LocalizedStrings.Hour;
            if (_period % 60 == 0) return _period / 60 + " " + App.LocalizedStrings.Minute;
            return _period + " " + App.LocalizedStrings.Second;
        }

        public override int GetHashCode()
        {
            // The hash depends only on the period value.
            long key = _period;
            return key.GetHashCode();
        }
    }

    public class Timeframes : System.Collections.Generic.IEnumerable<Timeframe>
    {
        protected static System.Collections.Generic.List<Timeframe> _list;
        /// <summary>
        /// Runs once, before Timeframes is first used. The order of the Add calls fixes the order
        /// seen by GetList, ToArray and enumeration.
        /// </summary>
        static Timeframes()
        {
            _list = new System.Collections.Generic.List<Timeframe>();
            _list.Add(Timeframe.Tick);
            _list.Add(Timeframe.OneSecond);
            _list.Add(Timeframe.TenSecond);
            _list.Add(Timeframe.OneMinute);
            _list.Add(Timeframe.TwoMinute);
            _list.Add(Timeframe.FiveMinute);
            _list.Add(Timeframe.TenMinute);
            _list.Add(Timeframe.FifteenMinute);
            _list.Add(Timeframe.ThirtyMinute);
            _list.Add(Timeframe.OneHour);
            _list.Add(Timeframe.FourHours);
            _list.Add(Timeframe.TwelveHours);
            _list.Add(Timeframe.Daily);
            _list.Add(Timeframe.Weekly);
        }

        public Timeframes() { }

        /// <summary>
        /// Returns the shared list itself, so adding or removing entries through it affects every
        /// later caller.
        /// </summary>
        public static System.Collections.Generic.List<Timeframe> GetList()
        {
            return _list;
        }

        public static Timeframe[] ToArray()
        {
            // The array is a new copy, but its elements are the same shared Timeframe objects.
            return _list.ToArray();
        }

        /// <summary>
        /// Every Timeframes instance enumerates the same static list and holds no state of its own.
        /// </summary>
        public System.Collections.Generic.IEnumerator<Timeframe> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
