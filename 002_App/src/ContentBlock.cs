/*
 * Holds an item list, flags and a count; the constructor makes the list empty and sets IsActive
 * when the stored integer is nonzero.
 */
using System.Collections;
namespace App
{
    public sealed class ContentBlock
    {
        public bool IsActive;
        public bool IsLocked;
        public System.Collections.ArrayList Items;
        public int Count;

        public ContentBlock()
        {
            this.Items = new System.Collections.ArrayList();
            this.IsActive = BinaryResource.ReadInt(592) != 0;
        }
    }
}
