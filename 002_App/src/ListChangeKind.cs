namespace App
{
    /// <summary>
    /// The kind of an ObservableList change; ObservableList takes its values from the hidden table.
    /// </summary>
    internal enum ListChangeKind
    {
    }
}
