/// <summary>
/// An integer X/Y point, and an abstract one-byte-at-a-time source.
/// </summary>
internal struct GridPoint
{
    public int X;
    public int Y;
}

internal abstract class ByteSource
{
    public abstract byte NextByte();
}
