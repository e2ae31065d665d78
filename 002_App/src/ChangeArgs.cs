using System;

namespace App
{
    /// <summary>
    /// A change to an ObservableList: the first index touched, the count after it, and its kind.
    /// </summary>
    internal sealed class ChangeArgs : EventArgs
    {
        internal readonly int Index;
        internal readonly int Count;
        internal readonly ListChangeKind Kind;

        internal ChangeArgs(int index, int count, ListChangeKind kind)
        {
            Index = index;
            Count = count;
            Kind = kind;
        }
    }
}
