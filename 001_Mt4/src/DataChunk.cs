/*
 * Describes a byte array slice by offset and length, plus creation time.
 */
using System;

internal sealed class DataChunk
{
    public byte[] Bytes;
    public int Offset;
    public int Length;
    public DateTime Created;
}
