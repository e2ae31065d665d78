/*
 * Converts a model file's binary header to and from an object graph made of this instance's own
 * values plus an account record and a symbol record reached through its ConfigItem. Load applies a
 * check to the path and passes it to ReadFile, which parses every header field into locals first
 * and only then spreads them over this object, a fresh ConfigItem, its account record and the
 * symbol entry named in the file. Save writes the same fields in the same positional order, taking
 * account data and the first symbol entry from the ConfigItem. Each read consumes the next value
 * in sequence, so adding, removing or moving a field on one side shifts every later field on the
 * other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace App
{
    /// <summary>
    /// Each successful header parse installs a new ConfigItem, so references to the previous
    /// ConfigItem, its account record or its symbol entries taken before a Load no longer reflect
    /// this instance afterwards.
    /// </summary>
    public sealed class ModelFile
    {
        private static int sharedCounter;

        /// <summary>
        /// WriteFile fetches its account and symbol data through ModelInfoGetter on this instance
        /// rather than through parameters, so that data has to be in place before Save is called.
        /// </summary>
        private ConfigItem info;

        private int version;

        private int modelType;

        private int period;

        private string copyright;

        private int model;

        private int barCount;

        private DateTime fromDate;

        private DateTime toDate;

        private double modelQuality;

        private int fromBar;

        private int toBar;

        private int from;

        private int to;

        /// <summary>
        /// ReadModelData hands StartPeriodSetter a newly allocated array, so a caller still holding
        /// the old array reference does not see the loaded values.
        /// </summary>
        private int[] startPeriod;

        /// <summary>
        /// The reserved values are carried through the file without interpretation: they are read
        /// into a new array at the end of the header and written back at the end by WriteFile.
        /// </summary>
        private int[] reserved;

        /// <summary>
        /// Starts with an empty ConfigItem and default header values taken from BinaryResource and
        /// StringTable; fields whose setters are not called here keep the CLR defaults, zero for
        /// integers and DateTime.MinValue for the dates.
        /// </summary>
        public ModelFile()
        {
            ModelFileInfoSetter.Invoke(this, new ConfigItem());
            // The array length comes from a resource value, so Save has an array to write even if
            // Load has never run.
            StartPeriodSetter.Invoke(this, IntArrayFactory.CreateIntArray(BinaryResource.ReadInt(6984)));
            ModelVersionSetter.Invoke(this, BinaryResource.ReadInt(6988));
            ModelFileReservedSetter.Invoke(this, IntArrayFactory.CreateIntArray(BinaryResource.ReadInt(6992)));
            CopyrightSetter.Invoke(this, StringTable.ReadString(1078));
            ModelQualitySetter.Invoke(this, BinaryResource.ReadDouble(6996));
        }

        /// <summary>
        /// The setter accepts any ConfigItem, including null, without checks; a successful parse
        /// replaces it in any case.
        /// </summary>
        public ConfigItem Info
        {
            get
            {
                return this.info;
            }
            set
            {
                this.info = value;
            }
        }

        /// <summary>
        /// Parses the file at path into this instance, or throws before anything is read.
        /// </summary>
        public void Load(string path)
        {
            FileInfo file = FileInfoFactory.Invoke(path);
            // The checker's result selects which of two resource-derived comparisons decides the
            // branch: a true result compares one value with 1, a false result tests another for
            // nonzero. When the chosen comparison holds, Load throws instead of reading.
            if (!(FileExistsChecker.Apply(file) ? BinaryResource.ReadInt(6220) == 1 : BinaryResource.ReadInt(6216) != 0))
            {
                this.ReadFile(file);
                return;
            }
            // The message is a string-table prefix joined with the path, so the failing path
            // always appears in the exception text.
            throw ExceptionFactory.Invoke(StringPairConcatenator.Call(StringTable.ReadString(962), path));
        }

        /// <summary>
        /// Unlike Load, this applies no check to the path before handing it to WriteFile; any
        /// failure while opening or writing comes out of WriteFile.
        /// </summary>
        public void Save(string path)
        {
            FileInfo file = FileInfoFactory.Invoke(path);
            this.WriteFile(file);
        }

        /// <summary>
        /// Writes the header in one pass from three sources: this instance's values, the
        /// AccountSettings record and the first SymbolInfo, both reached through ModelInfoGetter.
        /// The order of the calls is the file layout, and ReadModelData consumes the fields in the
        /// same order, so the two methods have to be edited together.
        /// </summary>
        protected void WriteFile(FileInfo file)
        {
            // Both handles start as shared sentinel objects; the finally block compares against
            // them to tell which handles were actually opened, so a failure inside FileOpener
            // leaves nothing to close.
            FileStream stream = FileStreamPlaceholder.LogStream;
            BinaryWriter writer = NullBinaryWriter.Output;
            try
            {
                stream = FileOpener.Apply(file);
                writer = BinaryWriterFactory.Invoke(stream);
                // The account and symbol records are fetched before the first field is written, so
                // a failure here happens before any header output; finally still closes the opened
                // stream.
                AccountSettings symbolRow = AccountInfoGetter.Apply(ModelInfoGetter.Invoke(this));
                // LINQ First throws InvalidOperationException on an empty sequence, so Save needs
                // at least one symbol entry. With several entries only the first in enumeration
                // order is written, whereas ReadModelData looks its entry up by the stored name.
                SymbolInfo symbolInfo = ((IEnumerable<SymbolInfo>)MarketInfosGetter.Apply(ModelInfoGetter.Invoke(this))).First<SymbolInfo>();
                // Each integer is written with a storage mode cast from a resource value. The
                // matching read in ReadModelData supplies its own mode value, so changing the mode
                // on one side needs the matching change on the other for the bytes to decode.
                BinaryCodec.WriteIntWithMode(writer, ModelVersionGetter.Invoke(this), (IntStorageType)BinaryResource.ReadInt(6224));
                BinaryCodec.WriteEncodedString(writer, CopyrightGetter.Invoke(this), BinaryResource.ReadInt(6228));
                BinaryCodec.WriteEncodedString(writer, AccountServerGetter.Apply(symbolRow), BinaryResource.ReadInt(6232));
                BinaryCodec.WriteEncodedString(writer, SymbolGetter.Invoke(symbolInfo), BinaryResource.ReadInt(6236));
                BinaryCodec.WriteIntWithMode(writer, ModelPeriodGetter.Invoke(this), (IntStorageType)BinaryResource.ReadInt(6240));
                BinaryCodec.WriteIntWithMode(writer, ModelFileModelGetter.Invoke(this), (IntStorageType)BinaryResource.ReadInt(6244));
                BinaryCodec.WriteIntWithMode(writer, BarCountGetter.Invoke(this), (IntStorageType)BinaryResource.ReadInt(6248));
                // Dates go through WriteDateTime with no mode argument, so their encoding is fixed
                // inside BinaryCodec; ReadModelData reads them back into its two date locals in
                // this same order.
                BinaryCodec.WriteDateTime(writer, ModelFromDateGetter.Invoke(this));
                BinaryCodec.WriteDateTime(writer, ModelToDateGetter.Invoke(this));
                // A resource constant fills this slot, and ReadModelData reads the matching slot
                // into its throwaway local and drops it. The same pattern recurs at four later
                // positions, and each must stay in place to keep the layout aligned.
                BinaryCodec.WriteIntWithMode(writer, BinaryResource.ReadInt(6252), (IntStorageType)BinaryResource.ReadInt(6256));
                BinaryCodec.WriteDoubleWithMode(writer, ModelQualityGetter.Invoke(this), (SinglePrecisionMode)BinaryResource.ReadInt(6260));
                BinaryCodec.WriteEncodedString(writer, symbolInfo.BaseCurrency, BinaryResource.ReadInt(6264));
                BinaryCodec.WriteIntWithMode(writer, (int)SpreadGetter.Invoke(symbolInfo), (IntStorageType)BinaryResource.ReadInt(6268));
                BinaryCodec.WriteIntWithMode(writer, DigitsGetter.Invoke(symbolInfo), (IntStorageType)BinaryResource.ReadInt(6272));
                BinaryCodec.WriteIntWithMode(writer, BinaryResource.ReadInt(6276), (IntStorageType)BinaryResource.ReadInt(6280));
                BinaryCodec.WriteDoubleWithMode(writer, SymbolInfoPointGetter.Invoke(symbolInfo), (SinglePrecisionMode)BinaryResource.ReadInt(6284));
                // Lot values are doubles stored as integers: each is multiplied by a resource-read
                // factor and the int cast truncates toward zero, so a scaled 2.9 is written as 2.
                // ReadModelData divides by a resource-read factor to get a double back, so a
                // fraction lost here is not recovered.
                BinaryCodec.WriteIntWithMode(writer, (int)(MinLotGetter.Apply(symbolInfo) * BinaryResource.ReadDouble(6288)), (IntStorageType)BinaryResource.ReadInt(6296));
                BinaryCodec.WriteIntWithMode(writer, (int)(MaxLotGetter.Invoke(symbolInfo) * BinaryResource.ReadDouble(6300)), (IntStorageType)BinaryResource.ReadInt(6308));
                BinaryCodec.WriteIntWithMode(writer, (int)(LotStepGetter.Apply(symbolInfo) * BinaryResource.ReadDouble(6312)), (IntStorageType)BinaryResource.ReadInt(6320));
                BinaryCodec.WriteIntWithMode(writer, (int)StopLevelGetter.Invoke(symbolInfo), (IntStorageType)BinaryResource.ReadInt(6324));
                // The boolean is stored as one of two resource-read integers. ReadModelData maps
                // the integer back by testing it against zero and choosing between two other
                // resource values, so the value round-trips only if those mappings line up.
                BinaryCodec.WriteIntWithMode(writer, GtcPendingsGetter.Apply(symbolRow) ? BinaryResource.ReadInt(6332) : BinaryResource.ReadInt(6328), (IntStorageType)BinaryResource.ReadInt(6336));
                BinaryCodec.WriteIntWithMode(writer, BinaryResource.ReadInt(6340), (IntStorageType)BinaryResource.ReadInt(6344));
                BinaryCodec.WriteDoubleWithMode(writer, LotSizeGetter.Apply(symbolInfo), (SinglePrecisionMode)BinaryResource.ReadInt(6348));
                BinaryCodec.WriteDoubleWithMode(writer, TickValueGetter.Apply(symbolInfo), (SinglePrecisionMode)BinaryResource.ReadInt(6352));
                BinaryCodec.WriteDoubleWithMode(writer, TickSizeGetter.Invoke(symbolInfo), (SinglePrecisionMode)BinaryResource.ReadInt(6356));
                BinaryCodec.WriteIntWithMode(writer, SymbolInfoProfitCalcModeGetter.Invoke(symbolInfo), (IntStorageType)BinaryResource.ReadInt(6360));
                BinaryCodec.WriteIntWithMode(writer, SwapEnableGetter.Apply(symbolInfo), (IntStorageType)BinaryResource.ReadInt(6364));
                BinaryCodec.WriteIntWithMode(writer, SwapTypeGetter.Invoke(symbolInfo), (IntStorageType)BinaryResource.ReadInt(6368));
                BinaryCodec.WriteIntWithMode(writer, BinaryResource.ReadInt(6372), (IntStorageType)BinaryResource.ReadInt(6376));
                BinaryCodec.WriteDoubleWithMode(writer, SwapLongGetter.Invoke(symbolInfo), (SinglePrecisionMode)BinaryResource.ReadInt(6380));
                BinaryCodec.WriteDoubleWithMode(writer, SwapShortGetter.Invoke(symbolInfo), (SinglePrecisionMode)BinaryResource.ReadInt(6384));
                BinaryCodec.WriteIntWithMode(writer, SwapRolloverDaysGetter.Invoke(symbolInfo), (IntStorageType)BinaryResource.ReadInt(6388));
                BinaryCodec.WriteIntWithMode(writer, LeverageGetter.Apply(symbolRow), (IntStorageType)BinaryResource.ReadInt(6392));
                BinaryCodec.WriteIntWithMode(writer, FreeMarginModeGetter.Apply(symbolRow), (IntStorageType)BinaryResource.ReadInt(6396));
                BinaryCodec.WriteIntWithMode(writer, MarginCalcModeGetter.Apply(symbolInfo), (IntStorageType)BinaryResource.ReadInt(6400));
                BinaryCodec.WriteIntWithMode(writer, MarginStopoutLevelGetter.Apply(symbolRow), (IntStorageType)BinaryResource.ReadInt(6404));
                BinaryCodec.WriteIntWithMode(writer, MarginStopoutModeGetter.Apply(symbolRow), (IntStorageType)BinaryResource.ReadInt(6408));
                BinaryCodec.WriteDoubleWithMode(writer, MarginInitGetter.Apply(symbolInfo), (SinglePrecisionMode)BinaryResource.ReadInt(6412));
                BinaryCodec.WriteDoubleWithMode(writer, MarginMaintenanceGetter.Invoke(symbolInfo), (SinglePrecisionMode)BinaryResource.ReadInt(6416));
                BinaryCodec.WriteDoubleWithMode(writer, MarginHedgedGetter.Apply(symbolInfo), (SinglePrecisionMode)BinaryResource.ReadInt(6420));
                BinaryCodec.WriteDoubleWithMode(writer, MarginDividerGetter.Invoke(symbolInfo), (SinglePrecisionMode)BinaryResource.ReadInt(6424));
                BinaryCodec.WriteEncodedString(writer, MarginCurrencyGetter.Apply(symbolRow), BinaryResource.ReadInt(6428));
                BinaryCodec.WriteIntWithMode(writer, BinaryResource.ReadInt(6432), (IntStorageType)BinaryResource.ReadInt(6436));
                BinaryCodec.WriteDoubleWithMode(writer, BaseCommissionGetter.Apply(symbolRow), (SinglePrecisionMode)BinaryResource.ReadInt(6440));
                BinaryCodec.WriteIntWithMode(writer, CommissionTypeValueGetter.Apply(CommissionTypeGetter.Apply(symbolRow)), (IntStorageType)BinaryResource.ReadInt(6444));
                BinaryCodec.WriteIntWithMode(writer, CommissionChargeTypeGetter.Apply(symbolRow), (IntStorageType)BinaryResource.ReadInt(6448));
                BinaryCodec.WriteIntWithMode(writer, ModelFileFromBarGetter.Invoke(this), (IntStorageType)BinaryResource.ReadInt(6452));
                BinaryCodec.WriteIntWithMode(writer, ToBarGetter.Invoke(this), (IntStorageType)BinaryResource.ReadInt(6456));
                // The start-period array is written with two resource-read integer arguments;
                // ReadModelData fills its own array at the same position with two other
                // resource-read arguments.
                BinaryCodec.WriteIntArray(writer, StartPeriodGetter.Invoke(this), BinaryResource.ReadInt(6460), BinaryResource.ReadInt(6464));
                BinaryCodec.WriteIntWithMode(writer, FromGetter.Invoke(this), (IntStorageType)BinaryResource.ReadInt(6468));
                BinaryCodec.WriteIntWithMode(writer, ModelToGetter.Invoke(this), (IntStorageType)BinaryResource.ReadInt(6472));
                // The freeze level sits after the From and To values rather than with the other
                // symbol fields, and ReadModelData reads it into headerInt24 at that same
                // position.
                BinaryCodec.WriteIntWithMode(writer, (int)FreezeLevelGetter.Invoke(symbolInfo), (IntStorageType)BinaryResource.ReadInt(6476));
                // The reserved array closes the header; any field added after it here has to be
                // read after secondArray in ReadModelData.
                BinaryCodec.WriteIntArray(writer, ReservedGetter.Invoke(this), BinaryResource.ReadInt(6480), BinaryResource.ReadInt(6484));
            }
            catch (Exception obj)
            {
                throw obj;
            }
            finally
            {
                // The writer is closed before the stream it wraps. Each close runs only if its
                // handle was replaced, so an exception from FileOpener or BinaryWriterFactory
                // closes only what was created.
                if (writer != NullBinaryWriter.Output)
                {
                    BinaryWriterCloser.Apply(writer);
                }
                if (stream != FileStreamPlaceholder.LogStream)
                {
                    StreamCloser.Apply(stream);
                }
            }
        }

        /// <summary>
        /// Passes straight through to ReadModelData; Load reaches the parser only through this
        /// method.
        /// </summary>
        protected void ReadFile(FileInfo file)
        {
            this.ReadModelData(file);
        }

        /// <summary>
        /// Parses in two phases: every header value is first read into locals, and only after the
        /// whole header has been consumed are the values copied into this instance, a fresh
        /// ConfigItem, its account record and the symbol entry named in the file. An exception
        /// during the read phase therefore leaves the object as it was before the call.
        /// </summary>
        protected void ReadModelData(FileInfo file)
        {
            // Both arrays are allocated up front with resource-read lengths and later passed to
            // StartPeriodSetter and ModelFileReservedSetter, replacing the instance's previous
            // arrays.
            int[] firstArray = IntArrayFactory.CreateIntArray(BinaryResource.ReadInt(6488));
            int[] secondArray = IntArrayFactory.CreateIntArray(BinaryResource.ReadInt(6492));
            // The locals are seeded before the file is opened. The integer, double and date reads
            // take them by ref, so the seeds are their incoming values; the strings use out
            // parameters, which every call that returns normally must assign.
            int version = BinaryResource.ReadInt(6496);
            string headerText1 = string.Empty;
            string headerText2 = string.Empty;
            string symbolName = string.Empty;
            int headerInt1 = BinaryResource.ReadInt(6500);
            int headerInt2 = BinaryResource.ReadInt(6504);
            int headerInt3 = BinaryResource.ReadInt(6508);
            DateTime firstDate = DateTime.MinValue;
            DateTime secondDate = DateTime.MinValue;
            double headerDouble1 = BinaryResource.ReadDouble(6512);
            string headerText3 = string.Empty;
            int headerInt4 = BinaryResource.ReadInt(6520);
            int headerInt5 = BinaryResource.ReadInt(6524);
            double headerDouble2 = BinaryResource.ReadDouble(6528);
            int headerInt6 = BinaryResource.ReadInt(6536);
            int headerInt7 = BinaryResource.ReadInt(6540);
            int headerInt8 = BinaryResource.ReadInt(6544);
            int headerInt9 = BinaryResource.ReadInt(6548);
            bool flag1 = BinaryResource.ReadInt(6552) != 0;
            double headerDouble3 = BinaryResource.ReadDouble(6556);
            double headerDouble4 = BinaryResource.ReadDouble(6564);
            double headerDouble5 = BinaryResource.ReadDouble(6572);
            int headerInt10 = BinaryResource.ReadInt(6580);
            bool flag2 = BinaryResource.ReadInt(6584) != 0;
            int headerInt11 = BinaryResource.ReadInt(6588);
            double headerDouble6 = BinaryResource.ReadDouble(6592);
            double headerDouble7 = BinaryResource.ReadDouble(6600);
            int headerInt12 = BinaryResource.ReadInt(6608);
            int headerInt13 = BinaryResource.ReadInt(6612);
            int headerInt14 = BinaryResource.ReadInt(6616);
            int headerInt15 = BinaryResource.ReadInt(6620);
            int headerInt16 = BinaryResource.ReadInt(6624);
            int headerInt17 = BinaryResource.ReadInt(6628);
            double headerDouble8 = BinaryResource.ReadDouble(6632);
            double headerDouble9 = BinaryResource.ReadDouble(6640);
            double headerDouble10 = BinaryResource.ReadDouble(6648);
            double headerDouble11 = BinaryResource.ReadDouble(6656);
            string headerText4 = string.Empty;
            double headerDouble12 = BinaryResource.ReadDouble(6664);
            int headerInt18 = BinaryResource.ReadInt(6672);
            int headerInt19 = BinaryResource.ReadInt(6676);
            int headerInt20 = BinaryResource.ReadInt(6680);
            int headerInt21 = BinaryResource.ReadInt(6684);
            // One element of the start-period array is set before the file is read; whether it
            // survives depends on which elements ReadIntArray fills further down.
            firstArray[BinaryResource.ReadInt(6688)] = BinaryResource.ReadInt(6692);
            int headerInt22 = BinaryResource.ReadInt(6696);
            int headerInt23 = BinaryResource.ReadInt(6700);
            int headerInt24 = BinaryResource.ReadInt(6704);
            // The reader is created outside the try block, so if opening fails there is nothing
            // for finally to close and the exception leaves the method directly.
            BinaryReader reader = ReaderFactory.Invoke(FileReadOpener.Apply(file));
            try
            {
                // flagValue1 and flagValue2 receive the raw integers of the two boolean-like
                // fields; skipped absorbs every slot whose value this method drops.
                int flagValue2 = BinaryResource.ReadInt(6708);
                int flagValue1 = BinaryResource.ReadInt(6712);
                int skipped = BinaryResource.ReadInt(6716);
                BinaryCodec.ReadIntWithMode(reader, ref version, (IntStorageType)BinaryResource.ReadInt(6720));
                // Version gate: below the first bound the outcome is a resource value; at or above
                // it, the version is accepted only if it is below the second bound. A version that
                // fails aborts the parse before any other field is read.
                bool versionValid = (version < BinaryResource.ReadInt(6724) ? BinaryResource.ReadInt(6732) : (version < BinaryResource.ReadInt(6728) ? 1 : 0)) != 0;
                if (!versionValid)
                {
                    // The formatted message includes the version read from the file. Nothing has
                    // been assigned yet, so the instance is unchanged.
                    throw ExceptionCreator.Invoke(StringFormatter.Invoke(StringTable.ReadString(1023), version));
                }
                BinaryCodec.ReadEncodedString(reader, out headerText1, BinaryResource.ReadInt(6736));
                BinaryCodec.ReadEncodedString(reader, out headerText2, BinaryResource.ReadInt(6740));
                // symbolName is used twice later: as the key into the market-info collection and
                // as the value stored back into that entry.
                BinaryCodec.ReadEncodedString(reader, out symbolName, BinaryResource.ReadInt(6744));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt1, (IntStorageType)BinaryResource.ReadInt(6748));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt2, (IntStorageType)BinaryResource.ReadInt(6752));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt3, (IntStorageType)BinaryResource.ReadInt(6756));
                BinaryCodec.ReadDateTime(reader, ref firstDate);
                BinaryCodec.ReadDateTime(reader, ref secondDate);
                // Matches the resource constant WriteFile emits at this position; the value is
                // read only to move the stream past it.
                BinaryCodec.ReadIntWithMode(reader, ref skipped, (IntStorageType)BinaryResource.ReadInt(6760));
                BinaryCodec.ReadDoubleWithMode(reader, ref headerDouble1, (SinglePrecisionMode)BinaryResource.ReadInt(6764));
                BinaryCodec.ReadEncodedString(reader, out headerText3, BinaryResource.ReadInt(6768));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt4, (IntStorageType)BinaryResource.ReadInt(6772));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt5, (IntStorageType)BinaryResource.ReadInt(6776));
                BinaryCodec.ReadIntWithMode(reader, ref skipped, (IntStorageType)BinaryResource.ReadInt(6780));
                BinaryCodec.ReadDoubleWithMode(reader, ref headerDouble2, (SinglePrecisionMode)BinaryResource.ReadInt(6784));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt6, (IntStorageType)BinaryResource.ReadInt(6788));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt7, (IntStorageType)BinaryResource.ReadInt(6792));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt8, (IntStorageType)BinaryResource.ReadInt(6796));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt9, (IntStorageType)BinaryResource.ReadInt(6800));
                BinaryCodec.ReadIntWithMode(reader, ref flagValue1, (IntStorageType)BinaryResource.ReadInt(6804));
                // Turns the stored integer back into a bool: zero selects one resource value,
                // nonzero another, and that value is compared with zero.
                flag1 = (flagValue1 == 0 ? BinaryResource.ReadInt(6812) : BinaryResource.ReadInt(6808)) != 0;
                BinaryCodec.ReadIntWithMode(reader, ref skipped, (IntStorageType)BinaryResource.ReadInt(6816));
                BinaryCodec.ReadDoubleWithMode(reader, ref headerDouble3, (SinglePrecisionMode)BinaryResource.ReadInt(6820));
                BinaryCodec.ReadDoubleWithMode(reader, ref headerDouble4, (SinglePrecisionMode)BinaryResource.ReadInt(6824));
                BinaryCodec.ReadDoubleWithMode(reader, ref headerDouble5, (SinglePrecisionMode)BinaryResource.ReadInt(6828));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt10, (IntStorageType)BinaryResource.ReadInt(6832));
                BinaryCodec.ReadIntWithMode(reader, ref flagValue2, (IntStorageType)BinaryResource.ReadInt(6836));
                flag2 = (flagValue2 == 0 ? BinaryResource.ReadInt(6844) : BinaryResource.ReadInt(6840)) != 0;
                BinaryCodec.ReadIntWithMode(reader, ref headerInt11, (IntStorageType)BinaryResource.ReadInt(6848));
                BinaryCodec.ReadIntWithMode(reader, ref skipped, (IntStorageType)BinaryResource.ReadInt(6852));
                BinaryCodec.ReadDoubleWithMode(reader, ref headerDouble6, (SinglePrecisionMode)BinaryResource.ReadInt(6856));
                BinaryCodec.ReadDoubleWithMode(reader, ref headerDouble7, (SinglePrecisionMode)BinaryResource.ReadInt(6860));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt12, (IntStorageType)BinaryResource.ReadInt(6864));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt13, (IntStorageType)BinaryResource.ReadInt(6868));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt14, (IntStorageType)BinaryResource.ReadInt(6872));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt15, (IntStorageType)BinaryResource.ReadInt(6876));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt16, (IntStorageType)BinaryResource.ReadInt(6880));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt17, (IntStorageType)BinaryResource.ReadInt(6884));
                BinaryCodec.ReadDoubleWithMode(reader, ref headerDouble8, (SinglePrecisionMode)BinaryResource.ReadInt(6888));
                BinaryCodec.ReadDoubleWithMode(reader, ref headerDouble9, (SinglePrecisionMode)BinaryResource.ReadInt(6892));
                BinaryCodec.ReadDoubleWithMode(reader, ref headerDouble10, (SinglePrecisionMode)BinaryResource.ReadInt(6896));
                BinaryCodec.ReadDoubleWithMode(reader, ref headerDouble11, (SinglePrecisionMode)BinaryResource.ReadInt(6900));
                BinaryCodec.ReadEncodedString(reader, out headerText4, BinaryResource.ReadInt(6904));
                BinaryCodec.ReadIntWithMode(reader, ref skipped, (IntStorageType)BinaryResource.ReadInt(6908));
                BinaryCodec.ReadDoubleWithMode(reader, ref headerDouble12, (SinglePrecisionMode)BinaryResource.ReadInt(6912));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt18, (IntStorageType)BinaryResource.ReadInt(6916));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt19, (IntStorageType)BinaryResource.ReadInt(6920));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt20, (IntStorageType)BinaryResource.ReadInt(6924));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt21, (IntStorageType)BinaryResource.ReadInt(6928));
                // Fills firstArray, allocated and pre-seeded above, using two resource-read
                // integer arguments.
                BinaryCodec.ReadIntArray(reader, firstArray, BinaryResource.ReadInt(6932), BinaryResource.ReadInt(6936));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt22, (IntStorageType)BinaryResource.ReadInt(6940));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt23, (IntStorageType)BinaryResource.ReadInt(6944));
                BinaryCodec.ReadIntWithMode(reader, ref headerInt24, (IntStorageType)BinaryResource.ReadInt(6948));
                BinaryCodec.ReadIntArray(reader, secondArray, BinaryResource.ReadInt(6952), BinaryResource.ReadInt(6956));
                // The assignment phase begins here. A new ConfigItem is installed first because
                // the account and symbol writes below go through it, so any account or symbol data
                // from before the call is dropped.
                ModelFileInfoSetter.Invoke(this, new ConfigItem());
                ModelVersionSetter.Invoke(this, version);
                CopyrightSetter.Invoke(this, headerText1);
                ModelPeriodSetter.Invoke(this, headerInt1);
                ModelSetter.Invoke(this, headerInt2);
                BarCountSetter.Invoke(this, headerInt3);
                ModelFileFromDateSetter.Invoke(this, firstDate);
                ToDateSetter.Invoke(this, secondDate);
                ModelQualitySetter.Invoke(this, headerDouble1);
                FromBarSetter.Invoke(this, headerInt20);
                ToBarSetter.Invoke(this, headerInt21);
                ModelFromSetter.Invoke(this, headerInt22);
                ModelToSetter.Invoke(this, headerInt23);
                StartPeriodSetter.Invoke(this, firstArray);
                ModelFileReservedSetter.Invoke(this, secondArray);
                // The account record comes from the new ConfigItem, so any of its fields not set
                // below keep whatever a new ConfigItem provides.
                AccountSettings symbolRow = AccountInfoGetter.Apply(ModelInfoGetter.Invoke(this));
                AccountServerSetter.Apply(symbolRow, headerText2);
                MarginStopoutLevelSetter.Apply(symbolRow, headerInt16);
                MarginStopoutModeSetter.Apply(symbolRow, headerInt17);
                BaseCommissionSetter.Apply(symbolRow, headerDouble12);
                MarginCurrencySetter.Apply(symbolRow, headerText4);
                CommissionChargeTypeSetter.Apply(symbolRow, headerInt19);
                // The raw commission-type integer is wrapped in CommissionTypeCode; WriteFile
                // unwraps it again with CommissionTypeValueGetter.
                CommissionTypeSetter.Apply(symbolRow, new CommissionTypeCode(headerInt18));
                FreeMarginModeSetter.Apply(symbolRow, headerInt14);
                GtcPendingsSetter.Apply(symbolRow, flag1);
                LeverageSetter.Apply(symbolRow, headerInt13);
                // The symbol entry is fetched through the collection's indexer using the name from
                // the file; how a name missing from a new ConfigItem is handled depends on that
                // collection.
                SymbolInfo symbolInfo = MarketInfosGetter.Apply(ModelInfoGetter.Invoke(this))[symbolName];
                DigitsSetter.Invoke(symbolInfo, headerInt5);
                // The base currency is set directly through the property, unlike the other symbol
                // fields, which go through their setter helpers.
                symbolInfo.BaseCurrency = headerText3;
                FreezeLevelSetter.Apply(symbolInfo, headerInt24);
                SymbolInfoLotSizeSetter.Invoke(symbolInfo, headerDouble3);
                // Lot step, max lot and min lot were stored as scaled integers. Dividing by a
                // resource-read double promotes the int numerator to double, so no integer
                // division truncates here; an integer 5 over a divisor of 10.0 gives 0.5.
                LotStepSetter.Invoke(symbolInfo, headerInt8 / BinaryResource.ReadDouble(6960));
                SymbolInfoMarginCalcModeSetter.Apply(symbolInfo, headerInt15);
                MarginDividerSetter.Apply(symbolInfo, headerDouble11);
                MarginHedgedSetter.Apply(symbolInfo, headerDouble10);
                MarginInitSetter.Apply(symbolInfo, headerDouble8);
                MarginMaintenanceSetter.Apply(symbolInfo, headerDouble9);
                SymbolInfoMaxLotSetter.Invoke(symbolInfo, headerInt7 / BinaryResource.ReadDouble(6968));
                MinLotSetter.Apply(symbolInfo, headerInt6 / BinaryResource.ReadDouble(6976));
                SymbolInfoPointSetter.Invoke(symbolInfo, headerDouble2);
                ProfitCalcModeSetter.Invoke(symbolInfo, headerInt10);
                SpreadSetter.Apply(symbolInfo, headerInt4);
                StopLevelSetter.Apply(symbolInfo, headerInt9);
                // Receives the raw integer read into flagValue2, which mirrors WriteFile writing
                // SwapEnableGetter's integer directly.
                SwapEnableSetter.Apply(symbolInfo, flagValue2);
                SwapLongSetter.Apply(symbolInfo, headerDouble6);
                SymbolInfoSwapRolloverDaysSetter.Invoke(symbolInfo, headerInt12);
                SwapShortSetter.Apply(symbolInfo, headerDouble7);
                SymbolInfoSwapTypeSetter.Invoke(symbolInfo, headerInt11);
                // Writes the file's symbol name into the entry fetched under that name, so key and
                // stored name agree.
                SymbolSetter.Apply(symbolInfo, symbolName);
                TickSizeSetter.Apply(symbolInfo, headerDouble5);
                SymbolInfoTickValueSetter.Invoke(symbolInfo, headerDouble4);
            }
            finally
            {
                // The reader is closed only if it differs from the shared placeholder it was
                // compared against; the finally block closes it when a read throws too.
                if (reader != NullReaderHolder.Reader)
                {
                    BinaryReaderCloser.Invoke(reader);
                }
            }
        }

        /// <summary>
        /// The setter accepts any value; only ReadModelData applies the version gate, so a value
        /// set here is written by Save without that check.
        /// </summary>
        public int Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        public int ModelType
        {
            get
            {
                return this.modelType;
            }
            set
            {
                this.modelType = value;
            }
        }

        public int Period
        {
            get
            {
                return this.period;
            }
            set
            {
                this.period = value;
            }
        }

        public string Copyright
        {
            get
            {
                return this.copyright;
            }
            set
            {
                this.copyright = value;
            }
        }

        public int Model
        {
            get
            {
                return this.model;
            }
            set
            {
                this.model = value;
            }
        }

        public int BarCount
        {
            get
            {
                return this.barCount;
            }
            set
            {
                this.barCount = value;
            }
        }

        public DateTime FromDate
        {
            get
            {
                return this.fromDate;
            }
            set
            {
                this.fromDate = value;
            }
        }

        public DateTime ToDate
        {
            get
            {
                return this.toDate;
            }
            set
            {
                this.toDate = value;
            }
        }

        public double ModelQuality
        {
            get
            {
                return this.modelQuality;
            }
            set
            {
                this.modelQuality = value;
            }
        }

        public int FromBar
        {
            get
            {
                return this.fromBar;
            }
            set
            {
                this.fromBar = value;
            }
        }

        public int ToBar
        {
            get
            {
                return this.toBar;
            }
            set
            {
                this.toBar = value;
            }
        }

        public int From
        {
            get
            {
                return this.from;
            }
            set
            {
                this.from = value;
            }
        }

        public int To
        {
            get
            {
                return this.to;
            }
            set
            {
                this.to = value;
            }
        }

        /// <summary>
        /// Returns the stored array reference itself, not a copy, so element changes made through
        /// it change this instance's data.
        /// </summary>
        public int[] StartPeriod
        {
            get
            {
                return this.startPeriod;
            }
            set
            {
                this.startPeriod = value;
            }
        }

        /// <summary>
        /// Like StartPeriod, this hands out the live array reference; the setter stores whatever
        /// array it is given, including null.
        /// </summary>
        public int[] Reserved
        {
            get
            {
                return this.reserved;
            }
            set
            {
                this.reserved = value;
            }
        }

    }
}
