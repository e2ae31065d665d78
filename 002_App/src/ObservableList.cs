/*
 * Wraps a List<BannerEntry> so that reads and writes go through one private lock. It raises
 * Changed after appends, inserts, index sets, removals by index and clears, passing a ChangeArgs
 * built from a position, the new count and a kind, several of them read from BinaryResource.
 * Lookup filters the entries and hands out matches in turn, keeping a cursor in nextIndex across
 * calls under the same lock. Members declared with new hide the List ones only when called through
 * an ObservableList reference.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace App
{
    public sealed partial class ObservableList : List<BannerEntry>
    {
        /// <summary>
        /// Every public member locks this object, so the count, the indexer and the change events
        /// are serialized with each other.
        /// </summary>
        private object syncRoot = new object();
        /// <summary>
        /// Cursor into the current matches used by Lookup; its start value comes from
        /// BinaryResource and it persists between calls.
        /// </summary>
        private int nextIndex = BinaryResource.ReadInt(156);

        /// <summary>
        /// Raised synchronously while syncRoot is held, so handlers see the list exactly as the
        /// change left it.
        /// </summary>
        internal event ChangeHandler Changed;

        public new int Count
        {
            get
            {
                lock (syncRoot)
                {
                    return base.Count;
                }
            }
        }

        public void AppendItem(BannerEntry item)
        {
            lock (syncRoot)
            {
                base.Add(item);
                if (Changed != null)
                {
                    // The reported position is derived from the count after the add, offset by a
                    // value read from BinaryResource.
                    Changed(this, new ChangeArgs(base.Count - BinaryResource.ReadInt(84), base.Count, (ListChangeKind)BinaryResource.ReadInt(88)));
                }
            }
        }

        public new BannerEntry this[int index]
        {
            get
            {
                lock (syncRoot)
                {
                    return base[index];
                }
            }
            set
            {
                lock (syncRoot)
                {
                    base[index] = value;
                    // Reports the set position, like InsertItem and RemoveItemAt, inside the lock.
                    if (Changed != null)
                    {
                        Changed(this, new ChangeArgs(index, base.Count, (ListChangeKind)BinaryResource.ReadInt(96)));
                    }
                }
            }
        }

        public void AppendItems(IEnumerable<BannerEntry> items)
        {
            lock (syncRoot)
            {
                base.AddRange(items);
                if (Changed != null)
                {
                    // As in AppendItem, the position is the count after AddRange minus a
                    // BinaryResource value, and the event fires even when items was empty.
                    Changed(this, new ChangeArgs(base.Count - BinaryResource.ReadInt(100), base.Count, (ListChangeKind)BinaryResource.ReadInt(104)));
                }
            }
        }

        public ReadOnlyCollection<BannerEntry> Snapshot()
        {
            lock (syncRoot)
            {
                // AsReadOnly returns a read-only view over this list rather than a copy, so later
                // changes show through it and reads on it take no lock.
                return base.AsReadOnly();
            }
        }

        public void ClearItems()
        {
            lock (syncRoot)
            {
                base.Clear();
                if (Changed != null)
                {
                    // All three arguments come from BinaryResource, not from the cleared list.
                    Changed(this, new ChangeArgs(BinaryResource.ReadInt(108), BinaryResource.ReadInt(112), (ListChangeKind)BinaryResource.ReadInt(116)));
                }
            }
        }

        public bool HasItem(BannerEntry item)
        {
            lock (syncRoot)
            {
                return base.Contains(item);
            }
        }

        public bool HasMatch(Predicate<BannerEntry> match)
        {
            lock (syncRoot)
            {
                return base.Exists(match);
            }
        }

        public BannerEntry FindFirst(Predicate<BannerEntry> match)
        {
            lock (syncRoot)
            {
                return base.Find(match);
            }
        }

        public void InsertItem(int index, BannerEntry item)
        {
            lock (syncRoot)
            {
                base.Insert(index, item);
                if (Changed != null)
                {
                    Changed(this, new ChangeArgs(index, base.Count, (ListChangeKind)BinaryResource.ReadInt(120)));
                }
            }
        }

        /// <summary>
        /// Unlike RemoveItemAt, this raises no Changed event.
        /// </summary>
        private void RemoveItem(BannerEntry item)
        {
            lock (syncRoot)
            {
                base.Remove(item);
            }
        }

        private int RemoveMatching(Predicate<BannerEntry> match)
        {
            int removed;
            lock (syncRoot)
            {
                // RemoveAll returns how many entries were removed, zero when nothing matched, and
                // raises no Changed event.
                removed = base.RemoveAll(match);
            }
            return removed;
        }

        public void RemoveItemAt(int index)
        {
            lock (syncRoot)
            {
                base.RemoveAt(index);
                if (Changed != null)
                {
                    Changed(this, new ChangeArgs(index, base.Count, (ListChangeKind)BinaryResource.ReadInt(128)));
                }
            }
        }

        public BannerEntry Lookup()
        {
            return Lookup("");
        }

        /// <summary>
        /// Returns the next active entry whose title contains filter, cycling through the matches
        /// via nextIndex. Any exception, including one from the predicate or from ElementAt, is
        /// swallowed and the initial PendingValue is returned.
        /// </summary>
        public BannerEntry Lookup(string filter)
        {
            BannerEntry result;
            IEnumerable<BannerEntry> matches;
            // If LookupFilterHolder.Filter is null, the per-call FilterState supplies the predicate,
            // carrying this call's filter text.
            Func<BannerEntry, bool> predicate = LookupFilterHolder.Filter;
            FilterState state = new FilterState();
            state.Filter = filter;
            result = NullBannerEntryHolder.PendingValue;
            try
            {
                lock (syncRoot)
                {
                    if (predicate == null)
                    {
                        predicate = new Func<BannerEntry, bool>(state.Matches);
                    }
                    // Where is lazy, so Count() and ElementAt below each enumerate the list again,
                    // all while the lock is held.
                    matches = this.Where(predicate);
                    // When the match count compared with a BinaryResource value gives the
                    // configured outcome, nothing is picked and result stays PendingValue.
                    bool skip = (matches.Count() > BinaryResource.ReadInt(132) ? 1 : 0) == BinaryResource.ReadInt(136);
                    if (!skip)
                    {
                        // Checks the cursor against the last usable position; when it is out of
                        // range it is reset before use, so the cursor wraps instead of running
                        // past the matches.
                        bool inRange = (nextIndex > matches.Count() - BinaryResource.ReadInt(140) ? 1 : 0) == BinaryResource.ReadInt(144);
                        if (!inRange)
                        {
                            nextIndex = BinaryResource.ReadInt(148);
                        }
                        result = matches.ElementAt(nextIndex);
                        // Advancing the cursor here makes the next call return a different match.
                        nextIndex += BinaryResource.ReadInt(152);
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        private sealed partial class FilterState
        {
            public string Filter;

            /// <summary>
            /// Inactive entries never match; Contains is ordinal and case-sensitive, and a null
            /// Filter makes it throw.
            /// </summary>
            public bool Matches(BannerEntry entry) => entry.Active && entry.Title.Contains(Filter);
        }
    }
}
