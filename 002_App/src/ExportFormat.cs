/*
 * Describes one export preset: a display name, whether to write a header, header and data format
 * strings, and text or binary output. Twelve shared presets are built once in the static
 * constructor. Because they have public setters, callers copy one with the copy constructor before
 * changing it, as ExportOptions does, so that edits do not reach every other holder of the shared
 * preset.
 */
namespace App
{
    public sealed class ExportFormat
    {
        /// <summary>
        /// Assigned once in the static constructor, but public and writable like the fields below.
        /// </summary>
        public static ExportFormat TimestampColumn;
        public static ExportFormat OpenColumn;
        public static ExportFormat HighColumn;
        public static ExportFormat LowColumn;
        public static ExportFormat CloseColumn;
        public static ExportFormat VolumeColumn;
        public static ExportFormat BidColumn;
        public static ExportFormat AskColumn;
        public static ExportFormat BidVolumeColumn;
        public static ExportFormat AskVolumeColumn;
        public static ExportFormat TradeColumn;
        public static ExportFormat TradeVolumeColumn;
        private string _name;
        private string _dataFormat;
        private string _headerFormat;
        private bool _includeHeader;
        private OutputKind _outputType;
        public ExportFormat(string name, bool includeHeader, string headerFormat, string dataFormat, OutputKind outputType)
        {
            Name = name;
            DataFormat = dataFormat;
            HeaderFormat = headerFormat;
            IncludeHeader = includeHeader;
            OutputType = outputType;
        }
        /// <summary>
        /// Shorter form for presets without a header template: the header format becomes an empty
        /// string, and the header flag is read from the binary resource instead of being passed in.
        /// </summary>
        public ExportFormat(string name, string dataFormat, OutputKind outputType) : this(name, BinaryResource.ReadInt(9632) != 0, string.Empty, dataFormat, outputType)
        {
        }
        /// <summary>
        /// Copies every setting from another preset so the copy can be edited without touching the
        /// original; other must not be null, since its properties are read directly.
        /// </summary>
        public ExportFormat(ExportFormat other) : this(other.Name, other.IncludeHeader, other.HeaderFormat, other.DataFormat, other.OutputType)
        {
        }
        /// <summary>
        /// Runs once before any static field is read or any instance is made, so FormatRegistry
        /// always sees these fields filled. Each name comes from a getter and the header flag from
        /// a non-zero resource integer. Both format strings come from string table entries, and the
        /// output kind is a resource integer cast to OutputKind.
        /// </summary>
        static ExportFormat()
        {
            TimestampColumn = new ExportFormat(GenericTickCommaFormatGetter.Get(), BinaryResource.ReadInt(9636) != 0, StringTable.ReadString(11469), StringTable.ReadString(11572), (OutputKind)BinaryResource.ReadInt(9640));
            OpenColumn = new ExportFormat(CommaBarFormatGetter.Get(), BinaryResource.ReadInt(9644) != 0, StringTable.ReadString(11756), StringTable.ReadString(11839), (OutputKind)BinaryResource.ReadInt(9648));
            HighColumn = new ExportFormat(GenericTickFormatTabDelimitedGetter.Get(), BinaryResource.ReadInt(9652) != 0, StringTable.ReadString(12009), StringTable.ReadString(12145), (OutputKind)BinaryResource.ReadInt(9656));
            LowColumn = new ExportFormat(GenericTabDelimitedBarFormatGetter.Get(), BinaryResource.ReadInt(9660) != 0, StringTable.ReadString(12361), StringTable.ReadString(12493), (OutputKind)BinaryResource.ReadInt(9664));
            CloseColumn = new ExportFormat(AmibrokerTickFormatGetter.Get(), BinaryResource.ReadInt(9668) != 0, StringTable.ReadString(12711), StringTable.ReadString(12814), (OutputKind)BinaryResource.ReadInt(9672));
            VolumeColumn = new ExportFormat(ForexSbBarFormatGetter.Get(), BinaryResource.ReadInt(9676) != 0, StringTable.ReadString(12978), StringTable.ReadString(13091), (OutputKind)BinaryResource.ReadInt(9680));
            BidColumn = new ExportFormat(NeuroshellTraderFormatGetter.Get(), BinaryResource.ReadInt(9684) != 0, StringTable.ReadString(13198), StringTable.ReadString(13281), (OutputKind)BinaryResource.ReadInt(9688));
            AskColumn = new ExportFormat(BirtsCsvToFxtFormatGetter.Get(), BinaryResource.ReadInt(9692) != 0, StringTable.ReadString(13453), StringTable.ReadString(13512), (OutputKind)BinaryResource.ReadInt(9696));
            BidVolumeColumn = new ExportFormat(NinjaBarFormatGetter.Get(), BinaryResource.ReadInt(9700) != 0, StringTable.ReadString(13660), StringTable.ReadString(13733), (OutputKind)BinaryResource.ReadInt(9704));
            // Reuses the header string entry of BidVolumeColumn; TradeVolumeColumn below does the
            // same.
            AskVolumeColumn = new ExportFormat(NinjaTickFormatGetter.Get(), BinaryResource.ReadInt(9708) != 0, StringTable.ReadString(13660), StringTable.ReadString(13925), (OutputKind)BinaryResource.ReadInt(9712));
            TradeColumn = new ExportFormat(AmibrokerBarFormatGetter.Get(), BinaryResource.ReadInt(9716) != 0, StringTable.ReadString(14091), StringTable.ReadString(14216), (OutputKind)BinaryResource.ReadInt(9720));
            TradeVolumeColumn = new ExportFormat(ForexTesterBarFormatGetter.Get(), BinaryResource.ReadInt(9724) != 0, StringTable.ReadString(13660), StringTable.ReadString(14406), (OutputKind)BinaryResource.ReadInt(9728));
        }
        public string Name
        {
            get => _name;
            set => _name = value;
        }
        public string DataFormat
        {
            get => _dataFormat;
            set => _dataFormat = value;
        }
        public string HeaderFormat
        {
            get => _headerFormat;
            set => _headerFormat = value;
        }
        public bool IncludeHeader
        {
            get => _includeHeader;
            set => _includeHeader = value;
        }
        public OutputKind OutputType
        {
            get => _outputType;
            set => _outputType = value;
        }
        /// <summary>
        /// Lets string formatting and list display show the preset by Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// The cast in the static constructor does not check range, so a resource integer other
        /// than 0 or 1 produces an unnamed OutputKind value.
        /// </summary>
        public enum OutputKind
        {
            Text,
            Binary,
        }
    }
}
