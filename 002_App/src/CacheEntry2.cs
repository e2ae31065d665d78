/*
 * Holds a cached item's label, source, and creation and expiry times, plus an optional Hashtable
 * of extra values that is created only on first request.
 */
using System;
 using System.Collections;
 
 
namespace App {
sealed internal class CacheEntry2 {
    /// <summary>
    /// The constructor never sets Label, so Title returns null until code assigns it.
    /// </summary>
    internal string Label;
    internal DateTime CreatedAt;
    internal DateTime ExpiresAt;
    internal string Source;
    internal System.Collections.Hashtable Bag = null;
    internal CacheEntry2(string source, DateTime createdAt, DateTime expiresAt) {
        Source = source;
        CreatedAt = createdAt;
        ExpiresAt = expiresAt;
    }

    public string Title { get { return Label; } }
    public DateTime Created { get { return CreatedAt; } }
    public DateTime Expires { get { return ExpiresAt; } }
    public string Origin { get { return Source; } }

    public IDictionary Items
    {
        get
        {
            if (Bag == null) {
                Bag = new System.Collections.Hashtable();
            }

            return Bag;
        }
    }

    /// <summary>
    /// Checks Bag directly, so asking never creates the table the way Items does.
    /// </summary>
    internal bool HasItems {
        get {
            if (Bag != null) {
                return Bag.Count > 0;
            }

            return false;
        }
    }
}
}
