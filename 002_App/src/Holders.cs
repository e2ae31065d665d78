namespace App {
    internal sealed class ConfigurationHolder {
        /// <summary>
        /// A static field, so one value is shared across the whole process; it stays null until
        /// some code assigns it.
        /// </summary>
        internal static System.Configuration.Configuration Configuration;
    }
    internal sealed class CallbackHolder {
        internal static System.Delegate Callback;
    }
    internal sealed class CurrentSymbolHolder {
        internal static Beldelix.Model.Symbol CurrentSymbol;
    }
    public interface IStreamCopier {
        void CopyRange(System.IO.Stream source, System.IO.Stream destination, long offset, long length, ProviderBase provider);
    }
    internal sealed class RecordEnumeratorHolder {
        /// <summary>
        /// An enumerator starts before its first element, so MoveNext must return true before
        /// Current is read.
        /// </summary>
        internal static System.Collections.Generic.IEnumerator<RecordBase> Items;
    }
    internal enum OnOffState {
        /// <summary>
        /// Off has the value 0, so an unset OnOffState defaults to Off.
        /// </summary>
        Off,
        On
    }
}
