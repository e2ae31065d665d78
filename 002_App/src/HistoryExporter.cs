/*
 * Turns a stream of ticks into price bars for each timeframe and writes them to binary history
 * files. It also writes every accepted tick, as the bar built so far, into separate tester files.
 * Callers go through ExportBase: Start runs ExportAll, which opens one history writer per visited
 * entry of Periods and one tester writer per entry of GenerationPeriods, loads symbol and account
 * settings from Info and writes both kinds of header. WriteTicks then updates the per-period bar
 * dictionaries tick by tick. Finish runs CloseWriters, which writes the last bars and patches the
 * tester headers. ExportAll picks the record layouts once, through the WriteHstBar and WriteTick
 * delegates, and most constants, offsets and storage modes come from BinaryResource and
 * StringTable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Beldelix.Model;

namespace App
{
    /// <summary>
    /// Exports symbol data to history and tester files.
    /// </summary>
    public sealed class HistoryExporter : ExportBase
    {
        // Periods
        public Mt4Timeframe[] Periods;

        // Tester file header values
        int version;
        /// <summary>
        /// These fields are filled by the constructor and LoadSymbolData, then written into every
        /// tester file header in the fixed order of WriteFxtHeader.
        /// </summary>
        string copyright;
        string serverName;
        string symbolName;
        int periodMinutes;
        int model;
        /// <summary>
        /// bars is set from resources in the constructor and again in LoadSymbolData, and ticks
        /// never change it; the bar count patched into tester headers by CloseWriters comes from
        /// barCounts instead.
        /// </summary>
        int bars;
        int fromDate;
        int toDate;
        double modelQuality;
        string currency;
        int spread;
        int digits;
        double point;
        int lotMin;
        int lotMax;
        int lotStep;
        int stopsLevel;
        bool symbolEnabled;
        double contractSize;
        double tickValue;
        double tickSize;
        int profitMode;
        bool swapEnabled;
        int swapType;
        double swapLong;
        double swapShort;
        int swapRollover;
        int leverage;
        int freeMarginMode;
        int marginMode;
        int stopoutLevel;
        int stopoutMode;
        double marginInitial;
        double marginMaintenance;
        double marginHedged;
        double marginDivider;
        string marginCurrency;
        double commissionBase;
        int volumeDigits;
        int flags;
        /// <summary>
        /// fromBar is overwritten for each tester file by WriteFxtHeader with its startBar
        /// argument.
        /// </summary>
        int fromBar;
        int toBar;
        /// <summary>
        /// startPeriods and reserved are allocated in LoadSymbolData, so WriteFxtHeader must not
        /// run before it.
        /// </summary>
        int[] startPeriods;
        int setFrom;
        int setTo;
        int freezeLevel;
        int[] reserved;

        // Output files
        Dictionary<Mt4Timeframe, FileInfo> hstFiles;
        /// <summary>
        /// Writers are keyed by timeframe. History dictionaries are filled from Periods and tester
        /// dictionaries from GenerationPeriods, so the two key sets can differ.
        /// </summary>
        Dictionary<Mt4Timeframe, BinaryWriter> hstWriters;
        Dictionary<Mt4Timeframe, FileInfo> fxtFiles;
        Dictionary<Mt4Timeframe, BinaryWriter> fxtWriters;
        /// <summary>
        /// Gates WriteTicks. ExportAll sets it from a resource flag only after all headers are
        /// written, and the catch path sets it again from another resource flag.
        /// </summary>
        bool exportOpen;

        // Bar formation
        Dictionary<Mt4Timeframe, DateTime> barTimes;
        /// <summary>
        /// Hold the bar currently being built for each period. ExportAll adds entries only for the
        /// Periods it visits, and WriteTicks reads them with the indexer, which throws
        /// KeyNotFoundException for a period without an entry.
        /// </summary>
        Dictionary<Mt4Timeframe, double> barOpens;
        Dictionary<Mt4Timeframe, double> barHighs;
        Dictionary<Mt4Timeframe, double> barLows;
        Dictionary<Mt4Timeframe, double> barCloses;
        Dictionary<Mt4Timeframe, double> barVolumes;
        Dictionary<Mt4Timeframe, double> barSpreads;
        /// <summary>
        /// Counts the bars opened since ExportAll; CloseWriters writes each count into the matching
        /// tester header.
        /// </summary>
        Dictionary<Mt4Timeframe, long> barCounts;
        /// <summary>
        /// firstTickTime stays at MinValue until the first accepted tick. lastTickTime and
        /// lastPrice hold the previous accepted tick for duplicate filtering and for the header
        /// patch.
        /// </summary>
        DateTime firstTickTime;
        DateTime lastTickTime;
        DayOfWeek lastDayOfWeek;
        DateTime lastBarTime;
        double lastPrice;

        string realServerName;
        string historyOutputDirectory;
        string dataOutputDirectory;
        bool makeFstReadOnly;
        bool includeWeekends;
        bool suppressVolume;
        bool embedSpread;
        /// <summary>
        /// Added to every embedded spread in WriteTicks; the constructor leaves it at zero.
        /// </summary>
        int spreadPadding;
        HstFormatVersion hstVersion;
        FxtFormatVersion fxtVersion;
        /// <summary>
        /// Periods that get a tester file. The constructor copies it from Periods, but it can be
        /// replaced independently.
        /// </summary>
        List<Mt4Timeframe> generationPeriods;
        /// <summary>
        /// When null, tick timestamps are used as they are; otherwise they are treated as UTC and
        /// converted into this zone before the bar and filter checks.
        /// </summary>
        TimeZoneInfo adjustTimezone;

        /// <summary>
        /// Places each preset timeframe into Periods at a slot read from resources, then seeds
        /// header defaults, empty dictionaries and option flags. Symbol-specific values are loaded
        /// later, in LoadSymbolData.
        /// </summary>
        public HistoryExporter(ConfigItem info)
        {
            // Both the array length and every slot index come from resources. An index outside the
            // length throws, and a slot left unassigned keeps the enum's default value.
            Mt4Timeframe[] periods = new Mt4Timeframe[BinaryResource.ReadInt(10772)];
            periods[BinaryResource.ReadInt(10776)] = Mt4Timeframe.Preset01;
            periods[BinaryResource.ReadInt(10780)] = Mt4Timeframe.Preset02;
            periods[BinaryResource.ReadInt(10784)] = Mt4Timeframe.Preset03;
            periods[BinaryResource.ReadInt(10788)] = Mt4Timeframe.Preset04;
            periods[BinaryResource.ReadInt(10792)] = Mt4Timeframe.Preset05;
            periods[BinaryResource.ReadInt(10796)] = Mt4Timeframe.Preset06;
            periods[BinaryResource.ReadInt(10800)] = Mt4Timeframe.Preset07;
            periods[BinaryResource.ReadInt(10804)] = Mt4Timeframe.Preset08;
            periods[BinaryResource.ReadInt(10808)] = Mt4Timeframe.Preset09;
            Periods = periods;

            version = BinaryResource.ReadInt(10812);
            copyright = StringTable.ReadString(1078);
            model = BinaryResource.ReadInt(10816);
            bars = BinaryResource.ReadInt(10820);
            fromDate = BinaryResource.ReadInt(10824);
            toDate = BinaryResource.ReadInt(10828);
            modelQuality = BinaryResource.ReadDouble(10832);
            symbolEnabled = BinaryResource.ReadInt(10840) != 0;
            profitMode = BinaryResource.ReadInt(10844);
            swapEnabled = BinaryResource.ReadInt(10848) != 0;
            swapType = BinaryResource.ReadInt(10852);
            swapRollover = BinaryResource.ReadInt(10856);
            leverage = BinaryResource.ReadInt(10860);
            freeMarginMode = BinaryResource.ReadInt(10864);
            marginMode = BinaryResource.ReadInt(10868);
            stopoutLevel = BinaryResource.ReadInt(10872);
            stopoutMode = BinaryResource.ReadInt(10876);
            marginInitial = BinaryResource.ReadDouble(10880);
            marginMaintenance = BinaryResource.ReadDouble(10888);
            marginHedged = BinaryResource.ReadDouble(10896);
            marginDivider = BinaryResource.ReadDouble(10904);
            commissionBase = BinaryResource.ReadDouble(10912);
            volumeDigits = BinaryResource.ReadInt(10920);
            flags = BinaryResource.ReadInt(10924);
            fromBar = BinaryResource.ReadInt(10928);
            toBar = BinaryResource.ReadInt(10932);
            setFrom = BinaryResource.ReadInt(10936);
            setTo = BinaryResource.ReadInt(10940);
            freezeLevel = BinaryResource.ReadInt(10944);

            hstFiles = new Dictionary<Mt4Timeframe, FileInfo>();
            hstWriters = new Dictionary<Mt4Timeframe, BinaryWriter>();
            fxtFiles = new Dictionary<Mt4Timeframe, FileInfo>();
            fxtWriters = new Dictionary<Mt4Timeframe, BinaryWriter>();
            exportOpen = BinaryResource.ReadInt(10948) != 0;
            barTimes = new Dictionary<Mt4Timeframe, DateTime>();
            barOpens = new Dictionary<Mt4Timeframe, double>();
            barHighs = new Dictionary<Mt4Timeframe, double>();
            barLows = new Dictionary<Mt4Timeframe, double>();
            barCloses = new Dictionary<Mt4Timeframe, double>();
            barVolumes = new Dictionary<Mt4Timeframe, double>();
            barSpreads = new Dictionary<Mt4Timeframe, double>();
            barCounts = new Dictionary<Mt4Timeframe, long>();
            firstTickTime = DateTime.MinValue;
            lastTickTime = DateTime.MinValue;
            lastDayOfWeek = (DayOfWeek)BinaryResource.ReadInt(10952);
            lastBarTime = DateTime.MinValue;
            lastPrice = BinaryResource.ReadDouble(10956);

            // ToList builds a new list, so adding or removing tester periods does not change
            // Periods.
            GenerationPeriods = Periods.ToList();
            // Both directories start from the same string-table entry; callers set them separately
            // when history and tester files should go to different places.
            HistoryOutputDirectory = StringTable.ReadString(8667);
            DataOutputDirectory = StringTable.ReadString(8667);
            // LoadSymbolData copies this into the tester header, so it has to be set before Start.
            RealServerName = string.Empty;
            MakeFstReadOnly = BinaryResource.ReadInt(10964) != 0;
            IncludeWeekends = BinaryResource.ReadInt(10968) != 0;
            SuppressVolume = BinaryResource.ReadInt(10972) != 0;
            EmbedSpread = BinaryResource.ReadInt(10976) != 0;
            FilterDuplicateTicks = BinaryResource.ReadInt(10980) != 0;
            // ResolveOutputFileName accepts a null Info, but LoadSymbolData and WriteHstHeaders
            // dereference it, so ExportAll needs it set.
            Info = info;
            HstVersion = (HstFormatVersion)BinaryResource.ReadInt(10984);
        }

        public ConfigItem Info { get; set; }

        public string RealServerName { get { return realServerName; } set { realServerName = value; } }
        public string HistoryOutputDirectory { get { return historyOutputDirectory; } set { historyOutputDirectory = value; } }
        public string DataOutputDirectory { get { return dataOutputDirectory; } set { dataOutputDirectory = value; } }
        public bool MakeFstReadOnly { get { return makeFstReadOnly; } set { makeFstReadOnly = value; } }
        public bool IncludeWeekends { get { return includeWeekends; } set { includeWeekends = value; } }
        public bool SuppressVolume { get { return suppressVolume; } set { suppressVolume = value; } }
        public bool EmbedSpread { get { return embedSpread; } set { embedSpread = value; } }
        public int SpreadPadding { get { return spreadPadding; } set { spreadPadding = value; } }
        public HstFormatVersion HstVersion { get { return hstVersion; } set { hstVersion = value; } }
        public FxtFormatVersion FxtVersion { get { return fxtVersion; } set { fxtVersion = value; } }
        public List<Mt4Timeframe> GenerationPeriods { get { return generationPeriods; } set { generationPeriods = value; } }
        /// <summary>
        /// ResolveOutputFileName, LoadSymbolData and WriteHstHeaders all read Symbol.SymbolName, so
        /// it must be set before ExportAll.
        /// </summary>
        public Symbol Symbol { get; set; }

        /// <summary>
        /// Resolves the symbol name used for the output files.
        /// </summary>
        protected void ResolveOutputFileName()
        {
            // By default the feed's own name is used, both in file paths and in the names written
            // into both headers.
            symbolName = Symbol.SymbolName;

            // The mapping is looked up only when Info exists and the membership test differs from
            // a resource flag. A null or empty SymbolMapsTo keeps the original name. MarketInfos
            // is still keyed by Symbol.SymbolName even when the files use the mapped name.
            if (Info != null && (Info.MarketInfos.Contains(Symbol.SymbolName) ? 1 : 0) != BinaryResource.ReadInt(9784))
            {
                SymbolInfo symbolInfo = Info.MarketInfos[Symbol.SymbolName];
                if (!string.IsNullOrEmpty(symbolInfo.SymbolMapsTo))
                    symbolName = symbolInfo.SymbolMapsTo;
            }
        }

        /// <summary>
        /// Creates the history and tester files and writes their headers.
        /// </summary>
        public void ExportAll()
        {
            // The steps run in this order: reset state, choose record writers, create files, load
            // symbol data, then write headers. The headers depend on the arrays and fields that
            // LoadSymbolData sets.
            try
            {
                // Clearing everything lets ExportAll run again on the same instance; without it,
                // the Add calls below would throw on duplicate keys.
                hstFiles.Clear();
                hstWriters.Clear();
                fxtFiles.Clear();
                fxtWriters.Clear();
                barTimes.Clear();
                barOpens.Clear();
                barHighs.Clear();
                barLows.Clear();
                barCloses.Clear();
                barVolumes.Clear();
                barSpreads.Clear();
                barCounts.Clear();
                lastBarTime = DateTime.MinValue;
                lastPrice = BinaryResource.ReadDouble(9788);
                // Must run before any path is formatted, because the paths and headers use
                // symbolName.
                ResolveOutputFileName();

                // HstVersion is offset by a resource value. A difference of 1 selects the layouts
                // with 64-bit bar times for both history bars and tester ticks; every other
                // difference falls back to the older layouts.
                switch ((int)HstVersion - BinaryResource.ReadInt(9796))
                {
                    case 1:
                        WriteHstBar = new PeriodHandler(WriteHstBar401);
                        WriteTick = new TickWriter(WriteTickRecordV2);
                        break;

                    default:
                        WriteHstBar = new PeriodHandler(WriteHstBar400);
                        WriteTick = new TickWriter(WriteTickRecord);
                        break;
                }

                Mt4Timeframe[] periods = Periods;
                // The start index and step come from resources, so which Periods entries get a
                // history file depends on them.
                for (int i = BinaryResource.ReadInt(9800); i < periods.Length; i += BinaryResource.ReadInt(9868))
                {
                    Mt4Timeframe period = periods[i];
                    // The path is built from a format string with the history directory, the
                    // resolved symbol name and the period length in minutes.
                    string path = string.Format(StringTable.ReadString(14816), HistoryOutputDirectory, symbolName, period.TimeInMins);
                    hstFiles.Add(period, new FileInfo(path));

                    // An existing file either has its read-only attribute set from a resource flag
                    // or raises an exception naming the file, depending on OverwriteExistingFiles.
                    if ((hstFiles[period].Exists ? 1 : 0) != BinaryResource.ReadInt(9804))
                    {
                        if ((OverwriteExistingFiles ? 1 : 0) != BinaryResource.ReadInt(9808))
                            hstFiles[period].IsReadOnly = BinaryResource.ReadInt(9812) != 0;
                        else
                            throw new Exception(string.Format(StringTable.ReadString(14845), hstFiles[period].FullName));
                    }

                    // FileInfo.Create makes a new file or truncates the existing one, so earlier
                    // content for this period is lost from here on.
                    hstWriters.Add(period, new BinaryWriter(hstFiles[period].Create()));
                    // A MinValue bar time marks "no bar yet"; WriteTicks checks it so the first
                    // tick does not write an empty bar.
                    barTimes.Add(period, DateTime.MinValue);
                    barOpens.Add(period, BinaryResource.ReadDouble(9816));
                    barHighs.Add(period, BinaryResource.ReadDouble(9824));
                    barLows.Add(period, BinaryResource.ReadDouble(9832));
                    barCloses.Add(period, BinaryResource.ReadDouble(9840));
                    barVolumes.Add(period, BinaryResource.ReadDouble(9848));
                    barSpreads.Add(period, BinaryResource.ReadDouble(9856));
                    barCounts.Add(period, BinaryResource.ReadInt(9864));
                    firstTickTime = DateTime.MinValue;
                    lastTickTime = DateTime.MinValue;
                }

                // Tester files follow GenerationPeriods, not Periods. WriteTicks writes tester
                // records only for periods it finds in both.
                foreach (Mt4Timeframe period in GenerationPeriods)
                {
                    string path = string.Format(StringTable.ReadString(14993), DataOutputDirectory, symbolName, period.TimeInMins);
                    fxtFiles.Add(period, new FileInfo(path));

                    if ((fxtFiles[period].Exists ? 1 : 0) != BinaryResource.ReadInt(9872))
                    {
                        if ((OverwriteExistingFiles ? 1 : 0) != BinaryResource.ReadInt(9876))
                            fxtFiles[period].IsReadOnly = BinaryResource.ReadInt(9880) != 0;
                        else
                            throw new Exception(string.Format(StringTable.ReadString(15026), fxtFiles[period].FullName));
                    }

                    fxtWriters.Add(period, new BinaryWriter(fxtFiles[period].Create()));
                }

                // Must come before WriteFxtHeaders, which needs the arrays and header fields
                // filled here.
                LoadSymbolData();
                WriteHstHeaders();
                WriteFxtHeaders();
                // Set only after both header passes succeed, so a failure above leaves WriteTicks
                // returning early.
                exportOpen = BinaryResource.ReadInt(9884) != 0;
            }
            catch (Exception ex)
            {
                // Closes every writer opened before the failure so its file is released, then
                // rethrows.
                exportOpen = BinaryResource.ReadInt(9888) != 0;

                Mt4Timeframe[] periods = Periods;
                for (int i = BinaryResource.ReadInt(9892); i < periods.Length; i += BinaryResource.ReadInt(9900))
                {
                    Mt4Timeframe period = periods[i];
                    // The failure may happen before a period's writer was added, so ContainsKey is
                    // checked first; a resource flag decides what a missing entry means.
                    bool skip = hstWriters.ContainsKey(period)
                        ? hstWriters[period] == null
                        : BinaryResource.ReadInt(9896) != 0;
                    if (!skip)
                        hstWriters[period].Close();
                }

                foreach (Mt4Timeframe period in GenerationPeriods)
                {
                    bool skip = fxtWriters.ContainsKey(period)
                        ? fxtWriters[period] == null
                        : BinaryResource.ReadInt(9904) != 0;
                    if (!skip)
                        fxtWriters[period].Close();
                }

                // Callers still see the failure after the writers are closed.
                throw ex;
            }
        }

        /// <summary>
        /// Reads the symbol and account settings for the tester file header.
        /// </summary>
        protected void LoadSymbolData()
        {
            // Preconditions: Info is non-null and Info.MarketInfos contains Symbol.SymbolName, otherwise the
            // dictionary lookups throw. The account getters read Info.AccountInfo directly.
            string name = Symbol.SymbolName;
            // Array sizes come from resources; both arrays are written as whole blocks into every
            // tester header.
            startPeriods = new int[BinaryResource.ReadInt(9908)];
            reserved = new int[BinaryResource.ReadInt(9912)];
            // Copied at this point, so changing RealServerName after Start does not reach the
            // headers.
            serverName = RealServerName;
            commissionBase = GetCommissionBase();
            leverage = GetLeverage();
            bars = BinaryResource.ReadInt(9916);
            currency = Info.MarketInfos[name].BaseCurrency;
            // Overwrites EmbedSpread with the symbol's setting, which replaces the constructor
            // default and any value set before Start.
            EmbedSpread = Info.MarketInfos[name].EmbedRealSpread;
            // Besides the header, spread is the fixed value WriteTicks uses whenever EmbedSpread
            // is false.
            spread = (int)GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(9924));
            digits = (int)GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(9928));
            // point is also the divisor WriteTicks uses to turn an ask-bid gap into a spread.
            point = GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(9932));
            // Each lot value is scaled by a resource factor, and the int cast truncates toward
            // zero, so any fraction left after scaling is dropped.
            lotMin = (int)(GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(9936)) * BinaryResource.ReadDouble(9940));
            lotMax = (int)(GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(9948)) * BinaryResource.ReadDouble(9952));
            lotStep = (int)(GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(9960)) * BinaryResource.ReadDouble(9964));
            stopsLevel = (int)GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(9972));
            contractSize = GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(9976));
            tickValue = GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(9980));
            tickSize = GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(9984));
            profitMode = (int)GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(9988));
            swapType = (int)GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(9992));
            swapLong = GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(9996));
            swapShort = GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(10000));
            // Account-wide values come from Info.AccountInfo through the small getters below;
            // per-symbol values come from GetSymbolValue.
            freeMarginMode = GetFreeMarginMode();
            marginMode = (int)GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(10004));
            stopoutLevel = GetStopoutLevel();
            stopoutMode = GetStopoutMode();
            marginInitial = GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(10008));
            marginMaintenance = GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(10012));
            marginHedged = GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(10016));
            marginDivider = GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(10020));
            marginCurrency = GetMarginCurrency();
            volumeDigits = GetVolumeDigits();
            flags = GetFlags();
            swapRollover = (int)GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(10024));
            symbolEnabled = IsSymbolEnabled();
            freezeLevel = (int)GetSymbolValue(name, (SymbolInfoCode)BinaryResource.ReadInt(10028));
        }

        public TimeZoneInfo AdjustTimezone { get { return adjustTimezone; } set { adjustTimezone = value; } }

        public bool FilterDuplicateTicks { get; set; }
        public bool OverwriteExistingFiles { get; set; }

        /// <summary>
        /// Starts from a resource default and runs up to three nested checks on the day of week and
        /// hour. Each failing check assigns its own resource value, and passing all three keeps the
        /// default. Apart from the explicit Sunday test, every day and hour threshold is a resource
        /// value.
        /// </summary>
        protected bool IsTradingDay(DateTime time)
        {
            bool tradingDay = BinaryResource.ReadInt(10032) != 0;

            // For days other than the resource day, the check result is a resource value. On that
            // day it depends on whether the hour is below a resource threshold.
            bool firstCheck = ((int)time.DayOfWeek != BinaryResource.ReadInt(10036)
                ? BinaryResource.ReadInt(10044)
                : (time.Hour < BinaryResource.ReadInt(10040) ? 1 : 0)) != 0;
            if (!firstCheck)
            {
                tradingDay = BinaryResource.ReadInt(10048) != 0;
            }
            else
            {
                // For days other than Sunday, the result is a resource value. On Sunday it tests
                // whether "hour below a resource threshold" equals a resource flag.
                bool secondCheck = (time.DayOfWeek != DayOfWeek.Sunday
                    ? BinaryResource.ReadInt(10060)
                    : ((time.Hour < BinaryResource.ReadInt(10052) ? 1 : 0) == BinaryResource.ReadInt(10056) ? 1 : 0)) != 0;
                if (!secondCheck)
                {
                    tradingDay = BinaryResource.ReadInt(10064) != 0;
                }
                else
                {
                    bool thirdCheck = ((int)time.DayOfWeek == BinaryResource.ReadInt(10068) ? 1 : 0) == BinaryResource.ReadInt(10072);
                    if (!thirdCheck)
                        tradingDay = BinaryResource.ReadInt(10076) != 0;
                }
            }

            return tradingDay;
        }

        private TickWriter WriteTick { get; set; }

        /// <summary>
        /// Writes a tick record with 32-bit times.
        /// </summary>
        protected void WriteTickRecord(BinaryWriter stream, SpreadCandle candle)
        {
            // Record layout: bar open time as 32-bit Unix seconds; open, high, low, close and
            // volume as doubles; tick time as 32-bit Unix seconds; then a trailing int from
            // resources. The spread is not stored.
            BinaryCodec.WriteInt32(stream, (int)BinaryCodec.ToUnixSeconds(candle.BeginTimestamp));
            BinaryCodec.WriteDouble(stream, candle.Open);
            BinaryCodec.WriteDouble(stream, candle.High);
            BinaryCodec.WriteDouble(stream, candle.Low);
            BinaryCodec.WriteDouble(stream, candle.Close);
            BinaryCodec.WriteDouble(stream, candle.Volume);
            BinaryCodec.WriteInt32(stream, (int)BinaryCodec.ToUnixSeconds(candle.Timestamp));
            BinaryCodec.WriteInt32(stream, BinaryResource.ReadInt(10352));
        }

        /// <summary>
        /// Writes a tick record with a 64-bit bar time.
        /// </summary>
        protected void WriteTickRecordV2(BinaryWriter stream, SpreadCandle candle)
        {
            // Record layout: 64-bit bar open time; prices in the order open, low, high, close;
            // then volume, spread and tick time as 32-bit ints, and a trailing resource int.
            BinaryCodec.WriteInt64(stream, BinaryCodec.ToUnixSeconds(candle.BeginTimestamp));
            BinaryCodec.WriteDouble(stream, candle.Open);
            BinaryCodec.WriteDouble(stream, candle.Low);
            BinaryCodec.WriteDouble(stream, candle.High);
            BinaryCodec.WriteDouble(stream, candle.Close);
            // The int cast drops any fractional volume; for example, 3.7 is stored as 3.
            BinaryCodec.WriteInt32(stream, (int)candle.Volume);
            BinaryCodec.WriteInt32(stream, (int)candle.Spread);
            BinaryCodec.WriteInt32(stream, (int)BinaryCodec.ToUnixSeconds(candle.Timestamp));
            BinaryCodec.WriteInt32(stream, BinaryResource.ReadInt(10356));
        }

        /// <summary>
        /// Writes the pending bars, completes the tester file headers and closes all writers.
        /// </summary>
        public void CloseWriters()
        {
            // WriteTicks writes a history bar only when the next bar starts, so the bar still in
            // progress for each period is written here.
            foreach (Mt4Timeframe period in hstWriters.Keys)
            {
                BinaryWriter writer = hstWriters[period];
                WriteHstBar(period);
                writer.Flush();
                writer.Close();
            }

            foreach (Mt4Timeframe period in fxtWriters.Keys)
            {
                BinaryWriter writer = fxtWriters[period];
                // Seeks back into the header at a resource offset and overwrites three values in
                // place. Their positions depend on the field order in WriteFxtHeader.
                writer.Seek(BinaryResource.ReadInt(10360), (SeekOrigin)BinaryResource.ReadInt(10364));
                BinaryCodec.WriteIntWithMode(writer, (int)barCounts[period], (IntStorageType)BinaryResource.ReadInt(10368));
                // The first and last tick times are shared across all tester files; only the bar
                // count differs by period.
                BinaryCodec.WriteIntWithMode(writer, (int)BinaryCodec.ToUnixSeconds(firstTickTime), (IntStorageType)BinaryResource.ReadInt(10372));
                BinaryCodec.WriteIntWithMode(writer, (int)BinaryCodec.ToUnixSeconds(lastTickTime), (IntStorageType)BinaryResource.ReadInt(10376));
                writer.Flush();
                writer.Close();
            }

            if ((MakeFstReadOnly ? 1 : 0) != BinaryResource.ReadInt(10380))
            {
                foreach (FileInfo file in fxtFiles.Values)
                {
                    // Refresh is needed because FileInfo caches file state; without it, Exists
                    // would reflect the time the object was created.
                    if (file == null)
                        continue;

                    file.Refresh();
                    if ((file.Exists ? 1 : 0) != BinaryResource.ReadInt(10384))
                        File.SetAttributes(file.FullName, (FileAttributes)BinaryResource.ReadInt(10388));
                }
            }
        }

        /// <summary>
        /// Writes the header of every tester file.
        /// </summary>
        private void WriteFxtHeaders()
        {
            foreach (Mt4Timeframe period in GenerationPeriods)
            {
                // Guards the indexer below, since fxtWriters may lack a period if
                // GenerationPeriods changed after ExportAll.
                if ((fxtWriters.ContainsKey(period) ? 1 : 0) != BinaryResource.ReadInt(10392))
                {
                    BinaryWriter writer = fxtWriters[period];
                    // Every tester file gets the same resource start bar.
                    WriteFxtHeader(writer, period, BinaryResource.ReadInt(10396));
                }
            }
        }

        private void WriteFxtHeader(BinaryWriter writer, Mt4Timeframe period, int startBar)
        {
            // These three shared fields change with each call, so each header carries its own
            // period. All the other values are the same for every tester file.
            periodMinutes = period.TimeInMins;
            fromBar = startBar;
            startPeriods[BinaryResource.ReadInt(10400)] = startBar;

            // The header layout is fixed by the call order and storage modes alone. Inserting,
            // removing or reordering a write shifts every later offset, including the one
            // CloseWriters seeks to.
            BinaryCodec.WriteIntWithMode(writer, version, (IntStorageType)BinaryResource.ReadInt(10404));
            BinaryCodec.WriteEncodedString(writer, copyright, BinaryResource.ReadInt(10408));
            BinaryCodec.WriteEncodedString(writer, serverName, BinaryResource.ReadInt(10412));
            BinaryCodec.WriteEncodedString(writer, symbolName, BinaryResource.ReadInt(10416));
            BinaryCodec.WriteIntWithMode(writer, periodMinutes, (IntStorageType)BinaryResource.ReadInt(10420));
            BinaryCodec.WriteIntWithMode(writer, model, (IntStorageType)BinaryResource.ReadInt(10424));
            BinaryCodec.WriteIntWithMode(writer, bars, (IntStorageType)BinaryResource.ReadInt(10428));
            BinaryCodec.WriteIntWithMode(writer, fromDate, (IntStorageType)BinaryResource.ReadInt(10432));
            BinaryCodec.WriteIntWithMode(writer, toDate, (IntStorageType)BinaryResource.ReadInt(10436));
            // Some slots hold resource constants rather than exporter fields.
            BinaryCodec.WriteIntWithMode(writer, BinaryResource.ReadInt(10440), (IntStorageType)BinaryResource.ReadInt(10444));
            BinaryCodec.WriteDoubleWithMode(writer, modelQuality, (SinglePrecisionMode)BinaryResource.ReadInt(10448));
            BinaryCodec.WriteEncodedString(writer, currency, BinaryResource.ReadInt(10452));
            BinaryCodec.WriteIntWithMode(writer, spread, (IntStorageType)BinaryResource.ReadInt(10456));
            BinaryCodec.WriteIntWithMode(writer, digits, (IntStorageType)BinaryResource.ReadInt(10460));
            BinaryCodec.WriteIntWithMode(writer, BinaryResource.ReadInt(10464), (IntStorageType)BinaryResource.ReadInt(10468));
            BinaryCodec.WriteDoubleWithMode(writer, point, (SinglePrecisionMode)BinaryResource.ReadInt(10472));
            BinaryCodec.WriteIntWithMode(writer, lotMin, (IntStorageType)BinaryResource.ReadInt(10476));
            BinaryCodec.WriteIntWithMode(writer, lotMax, (IntStorageType)BinaryResource.ReadInt(10480));
            BinaryCodec.WriteIntWithMode(writer, lotStep, (IntStorageType)BinaryResource.ReadInt(10484));
            BinaryCodec.WriteIntWithMode(writer, stopsLevel, (IntStorageType)BinaryResource.ReadInt(10488));
            // Booleans are written as one of two resource integers, not as the bool itself.
            BinaryCodec.WriteIntWithMode(writer, symbolEnabled ? BinaryResource.ReadInt(10496) : BinaryResource.ReadInt(10492), (IntStorageType)BinaryResource.ReadInt(10500));
            BinaryCodec.WriteIntWithMode(writer, BinaryResource.ReadInt(10504), (IntStorageType)BinaryResource.ReadInt(10508));
            BinaryCodec.WriteDoubleWithMode(writer, contractSize, (SinglePrecisionMode)BinaryResource.ReadInt(10512));
            BinaryCodec.WriteDoubleWithMode(writer, tickValue, (SinglePrecisionMode)BinaryResource.ReadInt(10516));
            BinaryCodec.WriteDoubleWithMode(writer, tickSize, (SinglePrecisionMode)BinaryResource.ReadInt(10520));
            BinaryCodec.WriteIntWithMode(writer, profitMode, (IntStorageType)BinaryResource.ReadInt(10524));
            BinaryCodec.WriteIntWithMode(writer, swapEnabled ? BinaryResource.ReadInt(10532) : BinaryResource.ReadInt(10528), (IntStorageType)BinaryResource.ReadInt(10536));
            BinaryCodec.WriteIntWithMode(writer, swapType, (IntStorageType)BinaryResource.ReadInt(10540));
            BinaryCodec.WriteIntWithMode(writer, BinaryResource.ReadInt(10544), (IntStorageType)BinaryResource.ReadInt(10548));
            BinaryCodec.WriteDoubleWithMode(writer, swapLong, (SinglePrecisionMode)BinaryResource.ReadInt(10552));
            BinaryCodec.WriteDoubleWithMode(writer, swapShort, (SinglePrecisionMode)BinaryResource.ReadInt(10556));
            BinaryCodec.WriteIntWithMode(writer, swapRollover, (IntStorageType)BinaryResource.ReadInt(10560));
            BinaryCodec.WriteIntWithMode(writer, leverage, (IntStorageType)BinaryResource.ReadInt(10564));
            BinaryCodec.WriteIntWithMode(writer, freeMarginMode, (IntStorageType)BinaryResource.ReadInt(10568));
            BinaryCodec.WriteIntWithMode(writer, marginMode, (IntStorageType)BinaryResource.ReadInt(10572));
            BinaryCodec.WriteIntWithMode(writer, stopoutLevel, (IntStorageType)BinaryResource.ReadInt(10576));
            BinaryCodec.WriteIntWithMode(writer, stopoutMode, (IntStorageType)BinaryResource.ReadInt(10580));
            BinaryCodec.WriteDoubleWithMode(writer, marginInitial, (SinglePrecisionMode)BinaryResource.ReadInt(10584));
            BinaryCodec.WriteDoubleWithMode(writer, marginMaintenance, (SinglePrecisionMode)BinaryResource.ReadInt(10588));
            BinaryCodec.WriteDoubleWithMode(writer, marginHedged, (SinglePrecisionMode)BinaryResource.ReadInt(10592));
            BinaryCodec.WriteDoubleWithMode(writer, marginDivider, (SinglePrecisionMode)BinaryResource.ReadInt(10596));
            BinaryCodec.WriteEncodedString(writer, marginCurrency, BinaryResource.ReadInt(10600));
            BinaryCodec.WriteIntWithMode(writer, BinaryResource.ReadInt(10604), (IntStorageType)BinaryResource.ReadInt(10608));
            BinaryCodec.WriteDoubleWithMode(writer, commissionBase, (SinglePrecisionMode)BinaryResource.ReadInt(10612));
            BinaryCodec.WriteIntWithMode(writer, volumeDigits, (IntStorageType)BinaryResource.ReadInt(10616));
            BinaryCodec.WriteIntWithMode(writer, flags, (IntStorageType)BinaryResource.ReadInt(10620));
            BinaryCodec.WriteIntWithMode(writer, fromBar, (IntStorageType)BinaryResource.ReadInt(10624));
            BinaryCodec.WriteIntWithMode(writer, toBar, (IntStorageType)BinaryResource.ReadInt(10628));
            BinaryCodec.WriteIntArray(writer, startPeriods, BinaryResource.ReadInt(10632), BinaryResource.ReadInt(10636));
            BinaryCodec.WriteIntWithMode(writer, setFrom, (IntStorageType)BinaryResource.ReadInt(10640));
            BinaryCodec.WriteIntWithMode(writer, setTo, (IntStorageType)BinaryResource.ReadInt(10644));
            BinaryCodec.WriteIntWithMode(writer, freezeLevel, (IntStorageType)BinaryResource.ReadInt(10648));
            BinaryCodec.WriteIntArray(writer, reserved, BinaryResource.ReadInt(10652), BinaryResource.ReadInt(10656));
        }

        /// <summary>
        /// Writes the header of every history file.
        /// </summary>
        private void WriteHstHeaders()
        {
            // Every history header is identical except for the period minutes.
            int formatVersion = (int)HstVersion;
            string header = StringTable.ReadString(15299);
            string symbol = symbolName;
            string name = Symbol.SymbolName;
            // Digits are taken straight from the market info, not from the digits field that
            // LoadSymbolData fills.
            int symbolDigits = Info.MarketInfos[name].Digits;

            // The padding block's size and fill value both come from resources.
            int[] padding = new int[BinaryResource.ReadInt(10660)];
            for (int i = BinaryResource.ReadInt(10664); i < padding.Length; i += BinaryResource.ReadInt(10672))
                padding[i] = BinaryResource.ReadInt(10668);

            Mt4Timeframe[] periods = Periods;
            for (int i = BinaryResource.ReadInt(10676); i < periods.Length; i += BinaryResource.ReadInt(10708))
            {
                Mt4Timeframe period = periods[i];
                BinaryWriter writer = hstWriters[period];
                BinaryCodec.WriteIntWithMode(writer, formatVersion, (IntStorageType)BinaryResource.ReadInt(10680));
                BinaryCodec.WriteEncodedString(writer, header, BinaryResource.ReadInt(10684));
                BinaryCodec.WriteEncodedString(writer, symbol, BinaryResource.ReadInt(10688));
                BinaryCodec.WriteIntWithMode(writer, period.TimeInMins, (IntStorageType)BinaryResource.ReadInt(10692));
                BinaryCodec.WriteIntWithMode(writer, symbolDigits, (IntStorageType)BinaryResource.ReadInt(10696));
                BinaryCodec.WriteIntArray(writer, padding, BinaryResource.ReadInt(10700), BinaryResource.ReadInt(10704));
            }
        }

        private PeriodHandler WriteHstBar { get; set; }

        /// <summary>
        /// Writes the current bar of a period in the older history format.
        /// </summary>
        private void WriteHstBar400(Mt4Timeframe period)
        {
            // Layout: 32-bit bar time, then open, low, high, close and volume, each written with
            // its resource storage mode.
            if ((hstWriters.ContainsKey(period) ? 1 : 0) != BinaryResource.ReadInt(10712))
            {
                BinaryWriter writer = hstWriters[period];
                BinaryCodec.WriteIntWithMode(writer, (int)BinaryCodec.ToUnixSeconds(barTimes[period]), (IntStorageType)BinaryResource.ReadInt(10716));
                BinaryCodec.WriteDoubleWithMode(writer, barOpens[period], (SinglePrecisionMode)BinaryResource.ReadInt(10720));
                BinaryCodec.WriteDoubleWithMode(writer, barLows[period], (SinglePrecisionMode)BinaryResource.ReadInt(10724));
                BinaryCodec.WriteDoubleWithMode(writer, barHighs[period], (SinglePrecisionMode)BinaryResource.ReadInt(10728));
                BinaryCodec.WriteDoubleWithMode(writer, barCloses[period], (SinglePrecisionMode)BinaryResource.ReadInt(10732));
                BinaryCodec.WriteDoubleWithMode(writer, barVolumes[period], (SinglePrecisionMode)BinaryResource.ReadInt(10736));
            }
        }

        /// <summary>
        /// Writes the current bar of a period in the newer history format.
        /// </summary>
        private void WriteHstBar401(Mt4Timeframe period)
        {
            if ((hstWriters.ContainsKey(period) ? 1 : 0) != BinaryResource.ReadInt(10740))
            {
                BinaryWriter writer = hstWriters[period];
                // Layout: 64-bit bar time, then open, high, low and close; volume as a 64-bit
                // integer with its fraction dropped; then two resource constants. The bar's spread
                // is not written.
                BinaryCodec.WriteInt64(writer, BinaryCodec.ToUnixSeconds(barTimes[period]));
                BinaryCodec.WriteDoubleWithMode(writer, barOpens[period], (SinglePrecisionMode)BinaryResource.ReadInt(10744));
                BinaryCodec.WriteDoubleWithMode(writer, barHighs[period], (SinglePrecisionMode)BinaryResource.ReadInt(10748));
                BinaryCodec.WriteDoubleWithMode(writer, barLows[period], (SinglePrecisionMode)BinaryResource.ReadInt(10752));
                BinaryCodec.WriteDoubleWithMode(writer, barCloses[period], (SinglePrecisionMode)BinaryResource.ReadInt(10756));
                BinaryCodec.WriteInt64(writer, (long)barVolumes[period]);
                BinaryCodec.WriteIntWithMode(writer, BinaryResource.ReadInt(10760), (IntStorageType)BinaryResource.ReadInt(10764));
                BinaryCodec.WriteInt64(writer, BinaryResource.ReadInt(10768));
            }
        }

        /// <summary>
        /// The account getters read Info.AccountInfo directly and do no null checks.
        /// </summary>
        private int GetFreeMarginMode()
        {
            return Info.AccountInfo.FreeMarginMode;
        }

        private int GetStopoutLevel()
        {
            return Info.AccountInfo.MarginStopoutLevel;
        }

        private int GetStopoutMode()
        {
            return Info.AccountInfo.MarginStopoutMode;
        }

        private string GetMarginCurrency()
        {
            return Info.AccountInfo.MarginCurrency;
        }

        private int GetLeverage()
        {
            return Info.AccountInfo.Leverage;
        }

        private double GetCommissionBase()
        {
            return Info.AccountInfo.BaseCommission;
        }

        /// <summary>
        /// Throws if MarketInfos has no entry for name; the field code selects which symbol
        /// property is returned.
        /// </summary>
        private double GetSymbolValue(string name, SymbolInfoCode field)
        {
            return Info.MarketInfos[name].GetDouble(field);
        }

        /// <summary>
        /// Returns the account's commission type value, which LoadSymbolData stores as
        /// volumeDigits.
        /// </summary>
        public int GetVolumeDigits()
        {
            return Info.AccountInfo.CommissionType.Value;
        }

        /// <summary>
        /// Returns the account's commission charge type, which LoadSymbolData stores as flags.
        /// </summary>
        public int GetFlags()
        {
            return Info.AccountInfo.CommissionChargeType;
        }

        /// <summary>
        /// Returns the account's GtcPendings flag, which LoadSymbolData stores as symbolEnabled.
        /// </summary>
        public bool IsSymbolEnabled()
        {
            return Info.AccountInfo.GtcPendings;
        }

        /// <summary>
        /// Explicit interface implementations, so these methods are reached only through
        /// ExportBase.
        /// </summary>
        void ExportBase.Start()
        {
            ExportAll();
        }

        /// <summary>
        /// Feeds each tick, in the adjusted time zone, into the bar of every period: a tick in a
        /// new bar time first writes the finished bar to the history file. Each tick is also
        /// written to the tester file of every generated period as the state of that bar so far.
        /// </summary>
        void ExportBase.WriteTicks(Ticks ticks)
        {
            // Ticks that arrive before a successful ExportAll, or after it failed, are dropped
            // without error.
            if (!exportOpen)
                return;
            foreach (Tick tick in ticks)
            {
                // The converted time drives the filters, the bar boundaries and the tick times
                // stored in the header.
                DateTime time = AdjustTimezone == null ? tick.Timestamp : TimeZoneInfo.ConvertTimeFromUtc(tick.Timestamp, AdjustTimezone);
                // Filtered ticks update neither lastTickTime nor lastPrice, so a duplicate is
                // always compared with the last accepted tick. A tick counts as a duplicate only
                // when both time and bid match.
                if ((!IncludeWeekends && !IsTradingDay(time)) || (FilterDuplicateTicks && time == lastTickTime && tick.Bid == lastPrice))
                    continue;
                if (firstTickTime == DateTime.MinValue)
                    firstTickTime = time;
                lastTickTime = time;
                lastPrice = tick.Bid;
                foreach (Mt4Timeframe period in Periods)
                {
                    // For example, a tick at 13:47 opens or extends the 13:45 bar for a 15-minute
                    // period and the 13:00 bar for a 60-minute period.
                    DateTime barTime = BarStart(time, period.TimeInMins);
                    // A changed bar time means the previous bar for this period is finished.
                    if (barTimes[period] != barTime)
                    {
                        // A MinValue time means this period has no bar yet, so there is nothing to
                        // write.
                        if (barTimes[period] != DateTime.MinValue)
                            WriteHstBar(period);
                        barTimes[period] = barTime;
                        // The new bar opens at this bid with volume zero; high, low and close are
                        // then updated below by the same tick.
                        barOpens[period] = barHighs[period] = barLows[period] = tick.Bid;
                        barVolumes[period] = 0;
                        barCounts[period]++;
                    }
                    barHighs[period] = Math.Max(barHighs[period], tick.Bid);
                    barLows[period] = Math.Min(barLows[period], tick.Bid);
                    barCloses[period] = tick.Bid;
                    // With SuppressVolume, volume stays at zero, but bars are still formed and
                    // counted.
                    barVolumes[period] += SuppressVolume ? 0 : tick.BidVolume;
                    // With an embedded spread, ask 1.10012, bid 1.10000 and point 0.00001 give
                    // Math.Round(12) = 12, plus SpreadPadding. Otherwise the symbol's fixed spread
                    // is used. Math.Round uses banker's rounding at midpoints.
                    barSpreads[period] = EmbedSpread ? Math.Round((tick.Ask - tick.Bid) / point) + SpreadPadding : spread;
                    // The tester record repeats the bar so far, so a bar spanning many ticks
                    // produces one record per tick.
                    if (fxtWriters.ContainsKey(period))
                        WriteTick(fxtWriters[period], new SpreadCandle { BeginTimestamp = barTime, Timestamp = time, Open = barOpens[period], High = barHighs[period],
                            Low = barLows[period], Close = tick.Bid, Volume = barVolumes[period], Spread = barSpreads[period] });
                }
            }
        }

        void ExportBase.Finish()
        {
            // Writes the pending bars, patches the tester headers and closes every writer.
            CloseWriters();
        }

        /// <summary>
        /// The open time of the bar holding the given time: weeks start on Sunday, a month on its
        /// first day, shorter bars on a whole multiple of their minutes since midnight.
        /// </summary>
        internal static DateTime BarStart(DateTime time, int minutes)
        {
            // Periods of at least 43200 minutes (30 days) start on the first day of the month at
            // midnight; for example, any time in March gives March 1.
            if (minutes >= 43200)
                return new DateTime(time.Year, time.Month, 1);
            // Periods of at least 10080 minutes (one week) step back to Sunday midnight; a
            // Wednesday, DayOfWeek 3, goes back three days.
            if (minutes >= 10080)
                return time.Date.AddDays(-(int)time.DayOfWeek);
            // Integer division floors to a whole multiple of the period since midnight: 827
            // minutes (13:47) with 15 gives 827 / 15 = 55, and 55 × 15 = 825, which is 13:45.
            return time.Date.AddMinutes((int)time.TimeOfDay.TotalMinutes / minutes * minutes);
        }

        /// <summary>
        /// WriteTickRecord and WriteTickRecordV2 match this signature; ExportAll picks one of them.
        /// </summary>
        private delegate void TickWriter(BinaryWriter stream, SpreadCandle candle);

        /// <summary>
        /// WriteHstBar400 and WriteHstBar401 match this signature; ExportAll picks one, and it
        /// stays null until ExportAll runs.
        /// </summary>
        private delegate void PeriodHandler(Mt4Timeframe period);
    }
}
