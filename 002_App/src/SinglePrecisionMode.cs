namespace App
{
    /// <summary>
    /// How BinaryCodec stores a floating-point field: Off as an 8-byte double, On as a 4-byte float.
    /// </summary>
    public enum SinglePrecisionMode
    {
        Off,
        On
    }
}
