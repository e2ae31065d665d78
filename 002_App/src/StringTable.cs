/*
 * Loads a second embedded byte table the same way as BinaryResource and reads length-prefixed
 * UTF-16 strings from it by byte offset, with Lookup forwarding straight to ReadString.
 */
using System;
using System.IO;
using System.Reflection;
namespace App
{
    internal sealed class StringTable
    {
        internal static readonly byte[] Bytes;

        static StringTable()
        {
            if (Bytes == null)
            {
                string str = "VGlja3N0b3J5JA==";
                byte[] bytes = Convert.FromBase64String(str);
                str = System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(str);
                Bytes = ResourceDecoder.Decode(97L, stream);
            }
        }

        public StringTable()
        {
        }

        internal static string Lookup(int index)
        {
            return ReadString(index);
        }

        internal static string ReadString(int index)
        {
            int num = 0;
            // Uses the same prefix scheme as BinaryResource.CopyPrefixedBlock: a first byte under
            // 0x80 is a one-byte length, 10 in the top bits starts a two-byte length, and 11
            // starts a four-byte length with both top bits cleared, so 0xC0 0x00 0x01 0x00 gives
            // 256.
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
                return string.Empty;
            // num counts bytes, so 256 bytes decode to 128 UTF-16 characters, and interning makes
            // equal strings share one instance.
            string str = System.Text.Encoding.Unicode.GetString(Bytes, index, num);
            return string.Intern(str);
        }
    }
}
