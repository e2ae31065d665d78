/*
 * Holds one entry's name, source kind, read-only flag, priority, size and description. The shorter
 * constructors chain into the full one, taking the missing priority and size from fixed offsets in
 * BinaryResource's table and using an empty description.
 */
namespace App
{
    public sealed class CacheEntry
    {
        public string Name;
        public ResultKind Source;
        public bool IsReadOnly;
        public int Priority;
        public int Size;
        public string Description;

        public CacheEntry(string name, ResultKind source, bool isReadOnly, int priority, int size, string description)
        {
            this.Name = name;
            this.Source = source;
            this.IsReadOnly = isReadOnly;
            this.Priority = priority;
            this.Size = size;
            this.Description = description;
        }

        public CacheEntry(string name, ResultKind source, bool isReadOnly, int priority)
            : 
            this(name, source, isReadOnly, priority, BinaryResource.ReadInt(584), "")
        {
        }

        /// <summary>
        /// The priority comes from offset 588, and the four-argument form then adds the size from
        /// offset 584.
        /// </summary>
        public CacheEntry(string name, ResultKind source, bool isReadOnly)
            : 
            this(name, source, isReadOnly, BinaryResource.ReadInt(588))
        {
        }
    }
}
