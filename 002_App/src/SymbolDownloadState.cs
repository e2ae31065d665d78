using System;

using Beldelix.Model;

namespace App
{
    public sealed class SymbolDownloadState
    {
        public SymbolDownloadState(Symbol symbol)
        {
            Symbol = symbol;
            // A new state starts idle, with no importer or exporter attached.
            RequestInProgress = false;
        }

        /// <summary>
        /// The first date
        /// </summary>
        public DateTime FirstDate { get; set; }

        /// <summary>
        /// The last date
        /// </summary>
        public DateTime LastDate { get; set; }

        /// <summary>
        /// The Symbol object
        /// </summary>
        public Symbol Symbol { get; protected set; }

        /// <summary>
        /// The request status boolean
        /// </summary>
        public bool RequestInProgress { get; set; }

        /// <summary>
        /// The importer
        /// </summary>
        public TickDataCache Importer { get; set; }

        /// <summary>
        /// The file exporter
        /// </summary>
        public ExportBase Exporter { get; set; }
    }
}
