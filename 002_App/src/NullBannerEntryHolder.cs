namespace App
{
    internal sealed class NullBannerEntryHolder
    {
        /// <summary>
        /// What ObservableList.Lookup returns when no entry is picked: none.
        /// </summary>
        internal static readonly BannerEntry PendingValue = null;
    }
}
