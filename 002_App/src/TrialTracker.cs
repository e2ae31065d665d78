using System;

namespace App
{
    /// <summary>
    /// Used to store and validate the application usage statistics
    /// </summary>
    internal sealed class TrialTracker
    {
        /// <summary>
        /// The minumum date to default to
        /// </summary>
        private static DateTime c_minDate;

        /// <summary>
        /// The license object the statistics belong to
        /// </summary>
        internal ActivationKey Host;

        /// <summary>
        /// The stored usage start date
        /// </summary>
        private DateTime _startUsage = DateTime.Now;

        /// <summary>
        /// The stored usage end date
        /// </summary>
        private DateTime _endUsage = c_minDate;

        /// <summary>
        /// The stored usage count
        /// </summary>
        private int _usageCount = 0;

        /// <summary>
        /// The stored design time count
        /// </summary>
        private int _designTimeCount = 0;

        /// <summary>
        /// The stored runtime time count
        /// </summary>
        private int _runTimeCount = 0;

        /// <summary>
        /// Get whther the statistics are loaded or not
        /// </summary>
        private bool _StatisticsLoaded = false;

        /// <summary>
        /// Whether the usage has changed for this instance or not
        /// </summary>
        internal bool DayIncremented = false;

        /// <summary>
        /// Whether the design time count has changed for this instance or not
        /// </summary>
        internal bool RunIncremented = false;

        /// <summary>
        /// Stores whether the evaluation has expired or not
        /// </summary>
        internal int ExpiredState = -1;


        /// <summary>
        /// Overridden constructor to set the license object
        /// </summary>
        /// <param name="runtime">The runtime we're gathering statistics for</param>
        public TrialTracker(ActivationKey runtime)
        {
            Host = runtime;
        }

        /// <summary>
        /// Loads the statistics if required
        /// </summary>
        private void LoadStatistics()
        {
            if (!_StatisticsLoaded)
            {
                LoadState();
                _StatisticsLoaded = true;
            }
        }

        /// <summary>
        /// Returns the start date of usage
        /// </summary>
        internal DateTime StartUsage
        {
            get
            {
                LoadStatistics();
                return _startUsage;
            }
        }

        /// <summary>
        /// Returns the end date of usage
        /// </summary>
        internal DateTime EndUsage
        {
            get
            {
                LoadStatistics();
                return _endUsage;
            }
        }

        /// <summary>
        /// Returns the usage count
        /// </summary>
        internal int UsageCount
        {
            get
            {
                LoadStatistics();
                return _usageCount;
            }
            set
            {
                LoadStatistics();
                _usageCount = value;
                bool btb = SaveState();
            }
        }

        /// <summary>
        /// Returns the design time count
        /// </summary>
        internal int DesignTimeCount
        {
            get
            {
                LoadStatistics();
                return _designTimeCount;
            }
            set
            {
                LoadStatistics();
                _designTimeCount = value;
                bool btb = SaveState();
            }
        }

        /// <summary>
        /// Gets the runtime time count
        /// </summary>
        internal int RunTimeCount
        {
            get
            {
                LoadStatistics();
                return _runTimeCount;
            }
            set
            {
                LoadStatistics();
                _runTimeCount = value;
                bool btb = SaveState();
            }
        }

        /// <summary>
        /// Gets and sets the number of days used
        /// </summary>
        internal int UseDays
        {
            get
            {
                LoadStatistics();
                TimeSpan diff = DateTime.Now.Date - StartUsage.Date;

                int diffInt = 0;
                // A negative span (clock before start) or one above 32767 days reports 32767.
                // Otherwise the start day counts as day 1: started yesterday gives 2.
                if (diff.Days < 0 || diff.Days > 32767) diffInt = 32767;
                else diffInt = (int)diff.TotalDays + 1;

                return diffInt;
            }
            set
            {
                LoadStatistics();
                // The start date is moved back so that the getter, which adds 1, reports value + 1
                // afterwards. For example, set 5 and read 6.
                _startUsage = DateTime.Now.AddDays((double)-value);
                bool x = SaveState();
            }
        }

        /// <summary>
        /// Resets the usage statistics back to the default values
        /// </summary>
        public void Reset()
        {
            _startUsage = DateTime.Now;
            _endUsage = c_minDate;
            _usageCount = 0;
            _designTimeCount = 0;
            _runTimeCount = 0;
            bool z = SaveState();
        }

        /// <summary>
        /// Saves the statistics through the license object
        /// </summary>
        internal bool SaveState()
        {
            byte[] data = getContent();
            if (data != null)
                Host.SaveProtectedBlob(data);

            // Always returns false, even when data was saved.
            return false;
        }

        private void resetStatistics()
        {
            // Counters are pinned at Int16.MaxValue, the same ceiling RecordUsage stops at.
            // c_minDate is never assigned, so it stays DateTime.MinValue.
            _usageCount = Int16.MaxValue;
            _designTimeCount = Int16.MaxValue;
            _runTimeCount = Int16.MaxValue;
            _startUsage = c_minDate;
        }

        /// <summary>
        /// Reloads the statistics and resets them when the evaluation has expired
        /// </summary>
        internal void LoadState()
        {
            // Set before loading so SaveState and CheckExpired, called below, do not re-enter
            // LoadState through LoadStatistics.
            _StatisticsLoaded = true;
            byte[] data = null;
            try
            {
                data = Host.LoadProtectedBlob();
            }
            catch
            {
                // If the host load fails, the counters are still maxed out before the exception
                // propagates. A failed read never leaves fresh trial values behind.
                resetStatistics();
                throw; // rethrows exception
            }

            if (data != null)
                loadContent(data);
            else
                SaveState();

            // After loading, an expired evaluation replaces every counter with Int16.MaxValue and
            // the start with c_minDate. Nothing reads as a usable trial after that.
            if (isNag)
                resetStatistics();
        }

        internal void UndoIncrement()
        {
            if (DayIncremented)
            {
                DayIncremented = false;
                _usageCount -= 1;
                // Moves the last-use date to before the start, so the next RecordUsage counts this
                // day again.
                _endUsage = _startUsage.AddDays(-1);
            }

            if (RunIncremented)
            {
                RunIncremented = false;
                // RecordUsage increments _designTimeCount when it sets RunIncremented, so that is
                // the counter rolled back here.
                _designTimeCount -= 1;
            }

            bool t = SaveState();
        }

        /// <summary>
        /// Records a run and, once per day, a day of usage
        /// </summary>
        internal void RecordUsage()
        {

            // An expired evaluation records nothing, so its pinned counters stay unchanged.
            if (!isNag)
            {
                DateTime now = DateTime.Now;

                // check the run count
                if (_designTimeCount < Int16.MaxValue)
                {
                    _designTimeCount++;
                    RunIncremented = true;
                }

                // check the usage count
                if (now.Date != _endUsage.Date)
                {
                    if (_usageCount < Int16.MaxValue)
                    {
                        DayIncremented = true;
                        _usageCount++;
                    }
                    _endUsage = now;
                }

                bool t = SaveState();
            }
        }

        /// <summary>
        /// Gets whether the evaluation period has run out or not
        /// </summary>
        internal bool CheckExpired()
        {
            LoadStatistics();
            if (!Host.IsEvaluation())
                return false;

            DateTime now = DateTime.Now;
            // A start or last-use date later than the current clock means the clock was set back.
            // That alone counts as expired, whatever the day count.
            if (_startUsage > now || _endUsage > now)
                return true;

            return false;
        }

        internal bool isNag
        {
            get
            {
                // -1 means not yet evaluated. The result is cached for the life of this instance,
                // so later clock changes are not rechecked.
                if (ExpiredState == -1)
                    ExpiredState = CheckExpired() ? 1 : 0;
                return ExpiredState == 1;
            }
        }

        /// <summary>
        /// returns a byte array of the content
        /// </summary>
        /// <returns></returns>
        private byte[] getContent()
        {
            // 28 bytes: two 8-byte FILETIME values plus three 4-byte counts. Reordering these
            // writes breaks reading of data that is already stored.
            byte[] output = new byte[28];
            int pos = 0;
            byte[] data = BitConverter.GetBytes(_startUsage.ToFileTime());
            data.CopyTo(output, pos);
            pos += 8;
            data = BitConverter.GetBytes(_endUsage.ToFileTime());
            data.CopyTo(output, pos);
            pos += 8;
            data = BitConverter.GetBytes(_usageCount);
            data.CopyTo(output, pos);
            pos += 4;
            data = BitConverter.GetBytes(_designTimeCount);
            data.CopyTo(output, pos);
            pos += 4;
            data = BitConverter.GetBytes(_runTimeCount);
            data.CopyTo(output, pos);
            pos += 4;

            return output;
        }

        /// <summary>
        /// Loads the content from the array of bytes passed in
        /// </summary>
        /// <param name="content"></param>
        private void loadContent(byte[] content)
        {
            // Fixed layout of 28 bytes: start FILETIME at 0, end FILETIME at 8, then usage,
            // design-time and runtime counts as Int32 at 16, 20 and 24. It must match getContent
            // field for field. A buffer shorter than 28 bytes makes BitConverter throw.
            int pos = 0;
            long value = BitConverter.ToInt64(content, pos);
            _startUsage = DateTime.FromFileTime(value);
            pos += 8;
            value = BitConverter.ToInt64(content, pos);
            _endUsage = DateTime.FromFileTime(value);
            pos += 8;
            _usageCount = BitConverter.ToInt32(content, pos);
            pos += 4;
            _designTimeCount = BitConverter.ToInt32(content, pos);
            pos += 4;
            _runTimeCount = BitConverter.ToInt32(content, pos);
            pos += 4;
        }
    }
}
