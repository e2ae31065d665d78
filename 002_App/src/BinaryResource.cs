/*
 * Loads a byte table once from an embedded assembly resource, then reads numbers and
 * length-prefixed byte blocks out of it at given byte offsets. The static constructor fills Bytes
 * before any reader runs, so every method works on that one shared array, and the other classes
 * here read their default values through ReadInt.
 */
using System;
using System.IO;
using System.Reflection;
namespace App
{
    internal sealed class BinaryResource
    {
        internal static readonly byte[] Bytes;
        internal readonly int Version;

        static BinaryResource()
        {
            if (Bytes == null)
            {
                string str = "VGlja3N0b3J5JQ==";
                byte[] bytes = Convert.FromBase64String(str);
                str = System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                // The resource name is stored Base64-encoded and is turned back into UTF-8 text
                // before the lookup; the stream then goes through ResourceDecoder with the
                // constant 97.
                System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(str);
                Bytes = ResourceDecoder.Decode(97L, stream);
            }
        }

        public BinaryResource()
        {
        }

        /// <summary>
        /// Offsets are in bytes, and BitConverter reads in the machine's byte order.
        /// </summary>
        internal static int ReadInt(int index)
        {
            return System.BitConverter.ToInt32(Bytes, index);
        }

        internal static long ReadLong(int index)
        {
            return System.BitConverter.ToInt64(Bytes, index);
        }

        internal static float ReadFloat(int index)
        {
            return System.BitConverter.ToSingle(Bytes, index);
        }

        internal static double ReadDouble(int index)
        {
            return System.BitConverter.ToDouble(Bytes, index);
        }

        internal static void CopyPrefixedBlock(System.Array array, int index)
        {
            // The length prefix takes one, two or four bytes, chosen by its top bits: for example
            // 0x81 0x05 clears bit 7 and gives (1 << 8) | 5 = 261 bytes, read from the third byte
            // on.
            int num = 0;
            if ((Bytes[index] & 128) == 0)
            {
                num = Bytes[index];
                index++;
            }
            else if ((Bytes[index] & 64) == 0)
            {
                num = (Bytes[index] & -129) << 8;
                num |= Bytes[index + 1];
                index += 2;
            }
            else
            {
                num = (Bytes[index] & -193) << 24;
                num |= Bytes[index + 1] << 16;
                num |= Bytes[index + 2] << 8;
                num |= Bytes[index + 3];
                index += 4;
            }
            if (num < 1)
                return;
            // The destination must hold at least num bytes, and copying starts at its first byte.
            System.Buffer.BlockCopy((System.Array)Bytes, index, array, 0, num);
        }
    }
}
