namespace App {
    internal sealed class StaticHolder6 {
        internal static System.Configuration.Configuration Configuration;
    }
    internal sealed class StaticHolder9 {
        internal static System.Delegate Callback;
    }
    internal sealed class StaticHolder142 {
        internal static Beldelix.Model.Symbol CurrentSymbol;
    }
    /// <summary>
    /// Contract for copying a byte range from one stream to another; offset and length are longs so
    /// ranges beyond 2 GB can be given.
    /// </summary>
    public interface IStreamCopier {
        void CopyRange(System.IO.Stream source, System.IO.Stream destination, long offset, long length, ProviderBase provider);
    }
    internal sealed class StaticHolder962 {
        internal static System.Collections.Generic.IEnumerator<RecordBase> Items;
    }
    /// <summary>
    /// Off is declared first, so it is the default value.
    /// </summary>
    internal enum ToggleState2 {
        Off,
        On
    }
}
