using System;

namespace App
{
    internal sealed class LookupFilterHolder
    {
        /// <summary>
        /// A shared filter for ObservableList.Lookup; nothing sets it, so Lookup uses its per-call one.
        /// </summary>
        internal static Func<BannerEntry, bool> Filter;
    }
}
