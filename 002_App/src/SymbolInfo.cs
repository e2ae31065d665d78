/*
 * Holds one instrument's trading settings in private fields behind plain get/set properties. The
 * constructor fills most of them with stored defaults through setter delegates. GetDouble returns
 * one numeric setting, chosen by a SymbolInfoCode value, through getter delegates. BaseCurrency is
 * the only property with logic: its getter may derive a value from the symbol and write it into
 * baseName, so reading it can change state. Set the symbol before reading BaseCurrency, because
 * the derivation checks the length and content of the string SymbolGetter returns.
 */
namespace App
{
    /// <summary>
    /// One instrument's trading settings. Numeric settings are exposed as properties and also
    /// through GetDouble, which selects one by code. BaseCurrency is worked out from the symbol on
    /// demand.
    /// </summary>
    public sealed class SymbolInfo
    {
        /// <summary>
        /// Backing cache for BaseCurrency. It starts as an empty string rather than null, so the
        /// getter's null-or-empty test sees a defined value on the first read.
        /// </summary>
        string baseName = string.Empty;
        string symbol;
        int digits;
        double point;
        double spread;
        double lotSize;
        double minLot;
        double maxLot;
        double lotStep;
        double stopLevel;
        double tickValue;
        double tickSize;
        int profitCalcMode;
        int swapEnable;
        int swapType;
        double swapLong;
        double swapShort;
        int swapRolloverDays;
        int marginCalcMode;
        double marginInit;
        double marginMaintenance;
        double marginHedged;
        double marginDivider;
        double freezeLevel;
        bool embedRealSpread;
        string symbolMapsTo;

        /// <summary>
        /// Seeds defaults from BinaryResource by passing each value to a setter delegate. No setter
        /// is invoked here for Symbol, the margin settings or FreezeLevel, so their fields keep
        /// whatever they held before.
        /// </summary>
        public SymbolInfo()
        {
            // Offsets step by 4 after each ReadInt and by 8 after each ReadDouble. Keep that
            // spacing in mind when adding or reordering defaults. The first int becomes a bool by
            // comparing it with zero.
            EmbedRealSpreadSetter.Invoke(this, BinaryResource.ReadInt(15836) != 0);
            SpreadSetter.Invoke(this, BinaryResource.ReadDouble(15840));
            DigitsSetter.Invoke(this, BinaryResource.ReadInt(15848));
            SymbolInfoPointSetter.Invoke(this, BinaryResource.ReadDouble(15852));
            MinLotSetter.Invoke(this, BinaryResource.ReadDouble(15860));
            SymbolInfoMaxLotSetter.Invoke(this, BinaryResource.ReadDouble(15868));
            LotStepSetter.Invoke(this, BinaryResource.ReadDouble(15876));
            StopLevelSetter.Invoke(this, BinaryResource.ReadDouble(15884));
            SymbolInfoLotSizeSetter.Invoke(this, BinaryResource.ReadDouble(15892));
            SymbolInfoTickValueSetter.Invoke(this, BinaryResource.ReadDouble(15900));
            TickSizeSetter.Invoke(this, BinaryResource.ReadDouble(15908));
            ProfitCalcModeSetter.Invoke(this, BinaryResource.ReadInt(15916));
            SwapEnableSetter.Invoke(this, BinaryResource.ReadInt(15920));
            SymbolInfoSwapTypeSetter.Invoke(this, BinaryResource.ReadInt(15924));
            SymbolInfoSwapRolloverDaysSetter.Invoke(this, BinaryResource.ReadInt(15928));
            SwapLongSetter.Invoke(this, BinaryResource.ReadDouble(15932));
            SwapShortSetter.Invoke(this, BinaryResource.ReadDouble(15940));
            // SymbolMapsTo starts as an empty string, not null, so callers can read it before
            // anyone sets it.
            SymbolMapsToSetter.Invoke(this, string.Empty);
        }

        public string Symbol
        {
            get
            {
                return symbol;
            }
            set
            {
                symbol = value;
            }
        }

        /// <summary>
        /// A value is derived from the symbol only when neither of two early checks keeps the
        /// cached baseName. The result is stored back into baseName, so later reads go through the
        /// same checks against that stored value.
        /// </summary>
        public string BaseCurrency
        {
            get
            {
                // The null-or-empty result is turned into 1 or 0 and compared with a stored int,
                // so the stored value decides which cache state is kept. For example, a stored 0
                // would keep any non-empty baseName and rederive an empty one.
                bool keepCurrent = (NullOrEmptyChecker.Invoke(baseName) ? 1 : 0) == BinaryResource.ReadInt(15812);
                if (!keepCurrent)
                {
                    // The second way to keep the cache: a symbol shorter than a stored minimum
                    // length is never cut, and baseName is returned as it stands, even when it is
                    // empty.
                    keepCurrent = StringLengthGetter.Invoke(SymbolGetter.Invoke(this)) < BinaryResource.ReadInt(15816);
                    if (!keepCurrent)
                    {
                        // Runs a two-argument check on the symbol with each of two stored strings.
                        // If the first check is true, a stored flag alone decides whether to cut.
                        // Otherwise the second check's result, as 1 or 0, must equal another
                        // stored int.
                        bool cutSymbol = SingletonHolder063.Invoke(SymbolGetter.Invoke(this), StringTable.ReadString(25099))
                            ? BinaryResource.ReadInt(15824) != 0
                            : (SingletonHolder063.Invoke(SymbolGetter.Invoke(this), StringTable.ReadString(25112)) ? 1 : 0) == BinaryResource.ReadInt(15820);
                        if (!cutSymbol)
                        {
                            // When no cut applies, baseName gets a fixed stored string, not part
                            // of the symbol.
                            baseName = StringTable.ReadString(19058);
                        }
                        else
                        {
                            // Takes part of the symbol, using a stored start and length. The
                            // length test above only runs against its own stored minimum, so these
                            // two values must fit within any symbol that passes it.
                            baseName = SubstringExtractor.Call(SymbolGetter.Invoke(this), BinaryResource.ReadInt(15828), BinaryResource.ReadInt(15832));
                        }
                    }
                }
                // Whatever path ran, the returned value is the current baseName. Callers therefore
                // see the same value the next read will test.
                return baseName;
            }
            // A value set here survives only if one of the getter's early checks keeps it.
            // Otherwise the next read overwrites it.
            set
            {
                baseName = value;
            }
        }

        public int Digits
        {
            get
            {
                return digits;
            }
            set
            {
                digits = value;
            }
        }

        public double Point
        {
            get
            {
                return point;
            }
            set
            {
                point = value;
            }
        }

        public double Spread
        {
            get
            {
                return spread;
            }
            set
            {
                spread = value;
            }
        }

        public double LotSize
        {
            get
            {
                return lotSize;
            }
            set
            {
                lotSize = value;
            }
        }

        public double MinLot
        {
            get
            {
                return minLot;
            }
            set
            {
                minLot = value;
            }
        }

        public double MaxLot
        {
            get
            {
                return maxLot;
            }
            set
            {
                maxLot = value;
            }
        }

        public double LotStep
        {
            get
            {
                return lotStep;
            }
            set
            {
                lotStep = value;
            }
        }

        public double StopLevel
        {
            get
            {
                return stopLevel;
            }
            set
            {
                stopLevel = value;
            }
        }

        public double TickValue
        {
            get
            {
                return tickValue;
            }
            set
            {
                tickValue = value;
            }
        }

        public double TickSize
        {
            get
            {
                return tickSize;
            }
            set
            {
                tickSize = value;
            }
        }

        public int ProfitCalcMode
        {
            get
            {
                return profitCalcMode;
            }
            set
            {
                profitCalcMode = value;
            }
        }

        public int SwapEnable
        {
            get
            {
                return swapEnable;
            }
            set
            {
                swapEnable = value;
            }
        }

        public int SwapType
        {
            get
            {
                return swapType;
            }
            set
            {
                swapType = value;
            }
        }

        public double SwapLong
        {
            get
            {
                return swapLong;
            }
            set
            {
                swapLong = value;
            }
        }

        public double SwapShort
        {
            get
            {
                return swapShort;
            }
            set
            {
                swapShort = value;
            }
        }

        public int SwapRolloverDays
        {
            get
            {
                return swapRolloverDays;
            }
            set
            {
                swapRolloverDays = value;
            }
        }

        /// <summary>
        /// MarginCalcMode and the other margin settings below get no default in the constructor.
        /// They hold only what a caller assigns.
        /// </summary>
        public int MarginCalcMode
        {
            get
            {
                return marginCalcMode;
            }
            set
            {
                marginCalcMode = value;
            }
        }

        public double MarginInit
        {
            get
            {
                return marginInit;
            }
            set
            {
                marginInit = value;
            }
        }

        public double MarginMaintenance
        {
            get
            {
                return marginMaintenance;
            }
            set
            {
                marginMaintenance = value;
            }
        }

        public double MarginHedged
        {
            get
            {
                return marginHedged;
            }
            set
            {
                marginHedged = value;
            }
        }

        public double MarginDivider
        {
            get
            {
                return marginDivider;
            }
            set
            {
                marginDivider = value;
            }
        }

        /// <summary>
        /// FreezeLevel also gets no constructor default, although GetDouble can return it.
        /// </summary>
        public double FreezeLevel
        {
            get
            {
                return freezeLevel;
            }
            set
            {
                freezeLevel = value;
            }
        }

        /// <summary>
        /// The constructor seeds this from a stored int, where any nonzero value means true.
        /// </summary>
        public bool EmbedRealSpread
        {
            get
            {
                return embedRealSpread;
            }
            set
            {
                embedRealSpread = value;
            }
        }

        /// <summary>
        /// Assigned an empty string in the constructor. GetDouble has no case for it.
        /// </summary>
        public string SymbolMapsTo
        {
            get
            {
                return symbolMapsTo;
            }
            set
            {
                symbolMapsTo = value;
            }
        }

        /// <summary>
        /// Maps each SymbolInfoCode to one getter delegate and returns that setting as a double,
        /// including settings held in int fields. Symbol, BaseCurrency, SwapEnable, EmbedRealSpread
        /// and SymbolMapsTo have no case. Asking for any code not listed reaches the default branch
        /// and throws.
        /// </summary>
        public double GetDouble(SymbolInfoCode mode)
        {
            switch (mode)
            {
                // Match each case label to the getter it returns, not to the label's name. The
                // names do not describe the setting, so any new case must be paired by reading
                // this table.
                case SymbolInfoCode.Idle:
                    return DigitsGetter.Invoke(this);
                case SymbolInfoCode.Loading:
                    return SymbolInfoPointGetter.Invoke(this);
                case SymbolInfoCode.Archived:
                    return FreezeLevelGetter.Invoke(this);
                case SymbolInfoCode.Stale:
                    return LotSizeGetter.Invoke(this);
                case SymbolInfoCode.Evicted:
                    return LotStepGetter.Invoke(this);
                case SymbolInfoCode.Closed:
                    return MarginCalcModeGetter.Invoke(this);
                case SymbolInfoCode.Flushed:
                    return MarginHedgedGetter.Invoke(this);
                case SymbolInfoCode.Opened:
                    return MarginInitGetter.Invoke(this);
                case SymbolInfoCode.Reset:
                    return MarginMaintenanceGetter.Invoke(this);
                case SymbolInfoCode.Synced:
                    return MarginDividerGetter.Invoke(this);
                case SymbolInfoCode.Expired:
                    return MaxLotGetter.Invoke(this);
                case SymbolInfoCode.Failed:
                    return MinLotGetter.Invoke(this);
                case SymbolInfoCode.Paused:
                    return SymbolInfoProfitCalcModeGetter.Invoke(this);
                case SymbolInfoCode.Loaded:
                    return SpreadGetter.Invoke(this);
                case SymbolInfoCode.Pinned:
                    return StopLevelGetter.Invoke(this);
                case SymbolInfoCode.Cancelled:
                    return SwapLongGetter.Invoke(this);
                case SymbolInfoCode.Retrying:
                    return SwapShortGetter.Invoke(this);
                case SymbolInfoCode.Resumed:
                    return SwapTypeGetter.Invoke(this);
                case SymbolInfoCode.Queued:
                    return TickSizeGetter.Invoke(this);
                case SymbolInfoCode.Locked:
                    return TickValueGetter.Invoke(this);
                case SymbolInfoCode.Timeout:
                    return SwapRolloverDaysGetter.Invoke(this);
                default:
                    // An unmatched code gets no fallback value. ExceptionCreator builds the
                    // exception from a stored message, and it is thrown to the caller.
                    throw ExceptionCreator.Invoke(StringTable.ReadString(25125));
            }
        }
    }
}
