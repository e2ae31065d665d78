/*
 * Declares internal contracts for block transforms, checksummed records, state holders, flushable
 * typed iterators and disposable byte streams. The streams can be read, XORed in place, reset and
 * forked.
 */
using System;

internal interface IBlockTransform
{
    int TransformBlock(byte[] inputBuffer, int startIndex, int count, byte[] outputBuffer, int offset, System.Security.Cryptography.RandomNumberGenerator rand);
    int BlockSize();
    int KeySize();
}

internal interface IRecordSource
{
    int Size();
    byte[] Payload();
    long Checksum();
}

internal interface IStateHolder
{
    bool IsReady();
    object GetState();
    void Refresh();
}

internal interface IFlushable
{
    void Flush();
}

internal interface IStateProvider
{
    IStateHolder CreateHolder();
}

internal interface IStateIterator<T> : IStateHolder, IFlushable
{
    /// <summary>
    /// The new modifier hides the object-returning GetState with a typed one, but calls made
    /// through IStateHolder still reach the object version.
    /// </summary>
    new T GetState();
}

internal interface IStateCollection<T> : IStateProvider
{
    IStateIterator<T> GetEnumerator();
}

internal interface IByteStream : IDisposable
{
    int Position();
    void ReadByte(int index, out byte value);
    void XorByte(int index, ref byte value);
    void Reset();
    IByteStream Fork();
}
