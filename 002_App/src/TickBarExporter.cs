/*
 * Writes market ticks, or bars built from them, to a text file whose name, rows and optional
 * header come from templates compiled at run time. Start compiles the templates, opens the writer
 * and writes the header. WriteTicks then writes each tick as a row or hands it to bar building.
 * Finish writes the collected bars and closes the file. Every formatter gets the same four
 * arguments, with a sample tick or bar filling whichever argument has no real data.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq.Expressions;
using Beldelix.Model;
using System.Linq.Dynamic.Core;

namespace App
{
    public sealed class TickBarExporter : ExportBase
    {
        /// <summary>
        /// Compiled from the data-row template in Run and used for both tick rows and bar rows, so
        /// Run must come before any write.
        /// </summary>
        private Delegate _rowFormatter;
        private Tick _sampleTick;
        private Bar _sampleBar;
        private StreamWriter _writer;
        /// <summary>
        /// The bar still being filled; it is handed back to BuildBar so that a bar spanning two
        /// WriteTicks batches keeps growing.
        /// </summary>
        private Bar _currentBar;
        private Bars _bars;
        private ExportOptions _settings;
        private CultureInfo _culture;
        private Symbol _symbol;

        public TickBarExporter(ExportOptions e)
        {
            this.Settings = e;
            var tick = new Tick();
            tick.Timestamp = DateTime.Now;
            tick.Ask = BinaryResource.ReadDouble(8252);
            tick.Bid = BinaryResource.ReadDouble(8260);
            tick.AskVolume = BinaryResource.ReadDouble(8268);
            tick.BidVolume = BinaryResource.ReadDouble(8276);
            _sampleTick = tick;
            DateTime startDate = DateTime.Now;
            DateTime endDate = DateTime.Now;
            // The sample bar runs from now to a resource-defined number of minutes later; each
            // decimal uses the (lo, mid, hi, isNegative, scale) constructor.
            _sampleBar = new Bar(
                startDate,
                endDate.AddMinutes(BinaryResource.ReadDouble(8284)),
                new decimal(BinaryResource.ReadInt(8292), BinaryResource.ReadInt(8296), BinaryResource.ReadInt(8300), BinaryResource.ReadInt(8304) != 0, (byte)BinaryResource.ReadInt(8308)),
                new decimal(BinaryResource.ReadInt(8312), BinaryResource.ReadInt(8316), BinaryResource.ReadInt(8320), BinaryResource.ReadInt(8324) != 0, (byte)BinaryResource.ReadInt(8328)),
                new decimal(BinaryResource.ReadInt(8332), BinaryResource.ReadInt(8336), BinaryResource.ReadInt(8340), BinaryResource.ReadInt(8344) != 0, (byte)BinaryResource.ReadInt(8348)),
                new decimal(BinaryResource.ReadInt(8352), BinaryResource.ReadInt(8356), BinaryResource.ReadInt(8360), BinaryResource.ReadInt(8364) != 0, (byte)BinaryResource.ReadInt(8368)),
                BinaryResource.ReadDouble(8372));
            // The invariant culture keeps number and date text the same whatever the machine's
            // locale.
            this.Culture = CultureInfo.InvariantCulture;
        }

        protected ExportOptions Settings
        {
            get { return _settings; }
            set { _settings = value; }
        }

        protected CultureInfo Culture
        {
            get { return _culture; }
            set { _culture = value; }
        }

        /// <summary>
        /// The template is first translated into a Dynamic LINQ expression, then parsed as a lambda
        /// over culture, tick, bar and symbol. Every DynamicInvoke call must pass its arguments in
        /// this same order.
        /// </summary>
        protected Delegate CompileExpression(string e)
        {
            var parser = new TemplateParser(e);
            string expression = parser.Translate(new Tokenizer(), StringTable.ReadString(8748));
            ParameterExpression tick = Expression.Parameter(typeof(Tick), StringTable.ReadString(7845));
            ParameterExpression bar = Expression.Parameter(typeof(Bar), StringTable.ReadString(8751));
            ParameterExpression symbol = Expression.Parameter(typeof(Symbol), StringTable.ReadString(7680));
            ParameterExpression culture = Expression.Parameter(typeof(CultureInfo), StringTable.ReadString(8758));
            var parameters = new[] { culture, tick, bar, symbol };
            // A null result type lets the parser take the return type from the expression.
            LambdaExpression lambda = DynamicExpressionParser.ParseLambda(parameters, null, expression, new object[BinaryResource.ReadInt(8152)]);
            return lambda.Compile();
        }

        public void Run()
        {
            try
            {
                // Clears bar state so each run starts with no bars.
                _currentBar = null;
                _bars = new Bars();
                Delegate fileNameFormatter = CompileExpression(this.Settings.OutputFilename);
                _rowFormatter = CompileExpression(this.Settings.Format.DataFormat);
                // No data exists yet, so the file name is evaluated with the sample tick and bar.
                object fileName = fileNameFormatter.DynamicInvoke(this.Culture, _sampleTick, _sampleBar, this.Symbol);
                string path = string.Format(StringTable.ReadString(8773), fileName);
                _writer = new StreamWriter(path);
                // A header is written only when it is enabled and its template is non-empty.
                if (this.Settings.Format.IncludeHeader && this.Settings.Format.HeaderFormat != string.Empty)
                {
                    Delegate headerFormatter = CompileExpression(this.Settings.Format.HeaderFormat);
                    _writer.WriteLine(headerFormatter.DynamicInvoke(this.Culture, _sampleTick, _sampleBar, this.Symbol));
                }
            }
            catch (Exception ex)
            {
                // Closes the file if it was opened before the failure, then passes the exception
                // on.
                if (_writer != null)
                {
                    _writer.Close();
                }
                throw ex;
            }
        }

        public Symbol Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }

        public void WriteTicks(Ticks ticks)
        {
            if (Settings.Timeframe == Timeframe.Tick)
            {
                foreach (Tick tick in ticks)
                {
                    // The tick's own timestamp is changed from UTC to the configured zone before
                    // formatting.
                    if (Settings.AdjustTimeZone != null)
                    {
                        tick.Timestamp = TimeZoneInfo.ConvertTimeFromUtc(tick.Timestamp, Settings.AdjustTimeZone);
                    }
                    // Tick rows get the sample bar as their bar argument.
                    _writer.WriteLine(_rowFormatter.DynamicInvoke(this.Culture, tick, _sampleBar, this.Symbol));
                }
            }
            else
            {
                // BuildBar gets the bar collection and the open bar; the bar it returns becomes
                // the open bar for the next batch.
                _currentBar = BarAggregator.BuildBar(ticks, _bars, _currentBar, Settings.Timeframe.Period, BinaryResource.ReadInt(8228) != 0, Settings.AdjustTimeZone);
            }
        }

        public void WriteBars()
        {
            if (Settings.Timeframe != Timeframe.Tick)
            {
                foreach (Bar bar in _bars.Values)
                {
                    // Bar rows get the sample tick as their tick argument.
                    _writer.WriteLine(_rowFormatter.DynamicInvoke(this.Culture, _sampleTick, bar, this.Symbol));
                }
                _bars.Clear();
            }
            // The writer is closed in both modes, so this call ends the export.
            _writer.Close();
        }

        /// <summary>
        /// The ExportBase members map onto Run, WriteTicks and WriteBars.
        /// </summary>
        void ExportBase.Start() => Run();

        void ExportBase.WriteTicks(Ticks ticks) => WriteTicks(ticks);

        void ExportBase.Finish() => WriteBars();
    }
}
