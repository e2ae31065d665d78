// Stand-in for the missing ResourceDecoder, the decoder of the program's hidden string and value
// tables (StringTable, BinaryResource). It decodes nothing: the tables stay hidden, so every path
// that reads them stops here at run time.
using System;
using System.IO;

namespace App
{
    internal static class ResourceDecoder
    {
        internal static byte[] Decode(long key, Stream stream)
        {
            throw new NotSupportedException("ResourceDecoder is a stand-in: the hidden resource tables are not decoded.");
        }
    }
}
