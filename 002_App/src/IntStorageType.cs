namespace App
{
    /// <summary>
    /// How BinaryCodec stores an integer field: four bytes, or its low 16 bits in two.
    /// </summary>
    public enum IntStorageType
    {
        TestInt4,
        TestShort2
    }
}
