/*
 * Holds plain data carriers: a base request that names a symbol, two sealed requests that pair
 * that symbol with candle or tick data, and a progress report tying a TickDataCache, symbol,
 * description, percentage and start and end times together. Every value sits in a get/set property
 * over a private field, so any of them can be replaced after construction.
 */
namespace App {
    public class SymbolRequest {
        public SymbolRequest(Beldelix.Model.Symbol symbol) {
            Symbol = symbol;
        }

        private Beldelix.Model.Symbol _symbol;
        public Beldelix.Model.Symbol Symbol { get { return _symbol; } set { _symbol = value; } }
    }

    public sealed class CandleRequest : SymbolRequest {
        /// <summary>
        /// The base constructor sets Symbol before Data is assigned here; neither argument is
        /// checked for null.
        /// </summary>
        public CandleRequest(Beldelix.Model.Symbol symbol, Beldelix.Model.Candles data) : base(symbol) {
            Data = data;
        }

        private Beldelix.Model.Candles _data;
        public Beldelix.Model.Candles Data { get { return _data; } set { _data = value; } }
    }

    public sealed class TickRequest : SymbolRequest {
        public TickRequest(Beldelix.Model.Symbol symbol, Beldelix.Model.Ticks data) : base(symbol) {
            Data = data;
        }

        private Beldelix.Model.Ticks _data;
        public Beldelix.Model.Ticks Data { get { return _data; } set { _data = value; } }
    }

    public sealed class ProgressReport {
        public ProgressReport(TickDataCache source, Beldelix.Model.Symbol symbol, string description, int percentComplete, System.DateTime processStartDate, System.DateTime processEndDate) {
            Source = source;
            Symbol = symbol;
            Description = description;
            PercentComplete = percentComplete;
            ProcessStartDate = processStartDate;
            ProcessEndDate = processEndDate;
        }

        /// <summary>
        /// ProcessStartDate and ProcessEndDate are left at default(DateTime), which is
        /// DateTime.MinValue, so an unset date looks the same as that value.
        /// </summary>
        public ProgressReport(TickDataCache source, Beldelix.Model.Symbol symbol, string description, int percentComplete) {
            Source = source;
            Symbol = symbol;
            Description = description;
            PercentComplete = percentComplete;
        }

        /// <summary>
        /// The report that ends a run: ProcessEndDate is the time it ended.
        /// </summary>
        public ProgressReport(TickDataCache source, Beldelix.Model.Symbol symbol, System.DateTime processEndDate, int percentComplete)
            : this(source, symbol, LocalizedStrings.Complete, percentComplete) {
            // This runs after the chained constructor, so Description is already
            // LocalizedStrings.Complete and ProcessStartDate stays DateTime.MinValue.
            ProcessEndDate = processEndDate;
        }

        private Beldelix.Model.Symbol _symbol;
        public Beldelix.Model.Symbol Symbol { get { return _symbol; } set { _symbol = value; } }
        private System.DateTime _processStartDate;
        public System.DateTime ProcessStartDate { get { return _processStartDate; } set { _processStartDate = value; } }
        private System.DateTime _processEndDate;
        public System.DateTime ProcessEndDate { get { return _processEndDate; } set { _processEndDate = value; } }
        private string _description;
        public string Description { get { return _description; } set { _description = value; } }
        private int _percentComplete;
        /// <summary>
        /// Any int is stored as given; nothing here limits it to the range 0 to 100.
        /// </summary>
        public int PercentComplete { get { return _percentComplete; } set { _percentComplete = value; } }
        private TickDataCache _source;
        public TickDataCache Source { get { return _source; } set { _source = value; } }
    }

}
