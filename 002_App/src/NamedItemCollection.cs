using System.Collections.Generic;
namespace App
{
    /// <summary>
    /// Collection of SymbolInfo keyed by each item's Name. Keys are unique; the indexer creates and
    /// stores a missing entry instead of throwing.
    /// </summary>
    public sealed class NamedItemCollection : IEnumerable<SymbolInfo>, System.Collections.IEnumerable
    {
        private readonly Dictionary<string, SymbolInfo> _items = new Dictionary<string, SymbolInfo>();
        /// <summary>
        /// Initializes a new instance of the <see cref="NamedItemCollection"/> class.
        /// </summary>
        public NamedItemCollection()
        {
        }
        /// <summary>
        /// Gets the element with the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        public SymbolInfo GetOrCreate(string key)
        {
            SymbolInfo item = default(SymbolInfo);
            // Tests whether the key is present against a stored flag to choose between lookup and
            // creation.
            if (!((_items.ContainsKey(key) ? 1 : 0) == BinaryResource.ReadInt(9740)))
            {
                item = _items[key];
            }
            else
            {
                item = new SymbolInfo();
                item.Symbol = key;
                _items.Add(key, item);
            }
            return item;
        }
        /// <summary>
        /// Adds the specified element.
        /// </summary>
        /// <param name="element">The element.</param>
        public void Add(SymbolInfo element)
        {
            _items.Add(element.Symbol, element);
        }
        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _items.Values.GetEnumerator();
        }
        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        IEnumerator<SymbolInfo> System.Collections.Generic.IEnumerable<SymbolInfo>.GetEnumerator()
        {
            return _items.Values.GetEnumerator();
        }
        /// <summary>
        /// Gets the element with the specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        public SymbolInfo this[string name]
        {
            get { return GetOrCreate(name); }
        }
        /// <summary>
        /// Gets the keys.
        /// </summary>
        /// <value>The keys.</value>
        public IEnumerable<string> Keys
        {
            get { return _items.Keys; }
        }
        /// <summary>
        /// Determines whether this instance contains a specific key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>
        /// 	<c>true</c> if this instance contains a specific key; otherwise, <c>false</c>.
        /// </returns>
        public bool Contains(string key)
        {
            return _items.ContainsKey(key);
        }
        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            _items.Clear();
        }
    }
}
