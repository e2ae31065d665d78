/*
 * Hashes byte data, checks an activation key's text against a key blob, and encodes pairs of byte
 * arrays as text. VerifyKey(ActivationKey, byte[]) decodes the key text and splits it into a
 * payload and a trailing part sized from the blob's ReadLength. The byte-array VerifyKey then
 * unwraps the trailing part through KeyDeriver and compares it with a digest of the payload.
 * DeriveCipherKey builds that same digest and wraps it. Every member is static and no state is
 * shared.
 */
namespace App
{
    using System;
    using System.Runtime.CompilerServices;

    internal sealed class KeyDerivation
    {
        /// <summary>
        /// Returns null for null or empty text; otherwise hashes the UTF-8 bytes using the selected
        /// m.
        /// </summary>
        internal static byte[] ComputeHash(string e, uint m)
        {
            if (StringUtil.IsNullOrEmpty(e))
            {
                return null;
            }
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(e);
            return ComputeHash(bytes, m);
        }

        internal static byte[] ComputeHash(byte[] e, uint m)
        {
            byte[][] datas = new byte[][] { e };
            return ComputeHash(datas, m);
        }

        /// <summary>
        /// When m is 0x8004 the arrays are fed in order to SHA-1 and its 20-byte hash is returned;
        /// any other m runs them through HashWrapper into a 16-byte buffer.
        /// </summary>
        internal static byte[] ComputeHash(byte[][] e, uint m)
        {
            byte[] hash = null;
            if (m == 0x8004)
            {
                System.Security.Cryptography.HashAlgorithm algorithm = System.Security.Cryptography.SHA1.Create();
                foreach (byte[] buffer2 in e)
                {
                    int num = algorithm.TransformBlock(buffer2, 0, buffer2.Length, buffer2, 0);
                }
                // The empty final block completes the SHA-1 computation so Hash can be read; e[0]
                // only supplies a buffer here, so e must hold at least one array.
                byte[] inputBuffer = algorithm.TransformFinalBlock(e[0], 0, 0);
                hash = algorithm.Hash;
            }
            else
            {
                HashWrapper ce = new HashWrapper();
                hash = new byte[0x10];
                foreach (byte[] buffer3 in e)
                {
                    ce.Update(buffer3, 0, buffer3.Length);
                }
                int num3 = ce.Finish(hash, 0);
            }
            return hash;
        }

        /// <summary>
        /// Returns true or throws: a key that decodes but fails the check raises an exception
        /// rather than returning false, and on success the payload goes to account.ApplyPayload
        /// first.
        /// </summary>
        internal static bool VerifyKey(ActivationKey account, byte[] hash)
        {
            int keyLength = ReadLength(hash);
            byte[] salt = null;
            try
            {
                // A length of 64 means the text is read with StringUtil.TextToBytes instead of
                // Base64.
                if (keyLength == 0x40)
                {
                    salt = StringUtil.TextToBytes(account.KeyText);
                }
                else
                {
                    // A key ending in one table string needs a third-from-last character whose
                    // alphabet index is a multiple of 16. A key ending in the other needs a
                    // second-from-last character whose index is a multiple of 4. A character
                    // missing from the alphabet gives index -1, which also fails.
                    if (account.KeyText.EndsWith(StringTable.ReadString(0xcefa)))
                    {
                        int index = StringUtil.Base64Alphabet.IndexOf(account.KeyText[account.KeyText.Length - 3]);
                        if ((index % 0x10) != 0)
                        {
                            throw new FormatException();
                        }
                    }
                    else if (account.KeyText.EndsWith(StringTable.ReadString(0xa39a)))
                    {
                        int num2 = StringUtil.Base64Alphabet.IndexOf(account.KeyText[account.KeyText.Length - 2]);
                        if ((num2 % 4) != 0)
                        {
                            throw new FormatException();
                        }
                    }
                    salt = Convert.FromBase64String(account.KeyText);
                }
            }
            catch (FormatException exception)
            {
                // Format errors from either decoder are rethrown as a general exception with a
                // table message, keeping the original as the inner exception.
                throw new Exception(StringTable.ReadString(0xceff), exception);
            }
            // The last keyLength/8 bytes are checked against the blob and the rest is the payload;
            // for keyLength 64 and 20 decoded bytes, that is 12 payload bytes and 8 trailing
            // bytes.
            int length = salt.Length - (keyLength / 8);
            byte[] buffer2 = new byte[length];
            Buffer.BlockCopy(salt, 0, buffer2, 0, length);
            byte[] destinationArray = new byte[salt.Length - length];
            Buffer.BlockCopy(salt, length, destinationArray, 0, destinationArray.Length);
            bool flag = VerifyKey(buffer2, destinationArray, hash);
            if (flag)
            {
                account.ApplyPayload(buffer2);
                return flag;
            }
            throw new Exception(StringTable.ReadString(0xcfd5));
        }

        /// <summary>
        /// Unwraps m with blob x and compares the result with a digest of payload e. The digest is
        /// the 7-byte short hash when ReadLength(x) is at most 128, else the 16-byte hash from
        /// ComputeHash with 0x8003. Only the digest's length is compared.
        /// </summary>
        internal static bool VerifyKey(byte[] e, byte[] m, byte[] x)
        {
            byte[] buffer = KeyDeriver.Unwrap(m, x);
            byte[] buffer2 = null;
            if (ReadLength(x) <= 0x80)
            {
                buffer2 = ComputeShortHash(e);
            }
            else
            {
                buffer2 = ComputeHash(e, 0x8003);
            }
            // Leading zero bytes become their position plus one, stopping at the first non-zero
            // byte, so 00 00 5A becomes 01 02 5A; DeriveCipherKey applies the same step.
            for (int i = 0; i < buffer2.Length; i++)
            {
                if (buffer2[i] != 0)
                {
                    break;
                }
                buffer2[i] = (byte) (((int) i) + 1);
            }
            return StringUtil.BytesEqual(buffer, 0, buffer2, 0, buffer2.Length);
        }

        internal static byte[] CreateRandomBytes(int e)
        {
            byte[] data = new byte[e];
            System.Security.Cryptography.RNGCryptoServiceProvider provider = new System.Security.Cryptography.RNGCryptoServiceProvider();
            // GetNonZeroBytes guarantees no byte of the result is zero.
            provider.GetNonZeroBytes(data);
            return data;
        }

        /// <summary>
        /// Reads the 16-bit value at offset 1 in machine byte order and doubles it; bytes 40 00
        /// there give 128 on a little-endian machine. The array needs at least three bytes.
        /// </summary>
        internal static int ReadLength(byte[] e) => 
            (BitConverter.ToInt16(e, 1) * 2);

        internal static string Concatenate(byte[] e, byte[] m)
        {
            byte[] destinationArray = new byte[e.Length + m.Length];
            e.CopyTo(destinationArray, 0);
            m.CopyTo(destinationArray, e.Length);
            return Convert.ToBase64String(destinationArray);
        }

        /// <summary>
        /// Joins e and m, converts them to text with StringUtil.BytesToText and groups that text
        /// with a table separator, passing x and y to FormatGroups unchanged.
        /// </summary>
        internal static string EncodeWithPrefix(byte[] e, byte[] m, int x, bool y)
        {
            byte[] destinationArray = new byte[e.Length + m.Length];
            e.CopyTo(destinationArray, 0);
            m.CopyTo(destinationArray, e.Length);
            string s = StringUtil.BytesToText(destinationArray);
            return StringUtil.FormatGroups(s, StringTable.ReadString(0x4bda), x, y);
        }

        /// <summary>
        /// Keeps the even-indexed bytes of the 16-byte hash except the last pair: indices 0, 2,
        /// ..., 12 give exactly 7 bytes.
        /// </summary>
        private static byte[] ComputeShortHash(byte[] e)
        {
            byte[] buffer = ComputeHash(e, 0x8003);
            byte[] buffer2 = new byte[7];
            int index = 0;
            for (int i = 0; i < (buffer.Length - 2); i += 2)
            {
                buffer2[index] = buffer[i];
                index++;
            }
            return buffer2;
        }

        /// <summary>
        /// Builds the digest of m exactly as the byte-array VerifyKey does, chosen by
        /// ReadLength(e), then wraps it with blob e through KeyDeriver.
        /// </summary>
        internal static byte[] DeriveCipherKey(byte[] e, byte[] m)
        {
            byte[] buffer = null;
            if (ReadLength(e) <= 0x80)
            {
                buffer = ComputeShortHash(m);
            }
            else
            {
                buffer = ComputeHash(m, 0x8003);
            }
            for (int i = 0; i < buffer.Length; i++)
            {
                if (buffer[i] != 0)
                {
                    break;
                }
                buffer[i] = (byte) (i + 1);
            }
            return KeyDeriver.Wrap(buffer, e);
        }

        /// <summary>
        /// Parses e as a private key blob and returns that key's exported public blob.
        /// </summary>
        internal static byte[] ComputeDigest(byte[] e)
        {
            RsaKeyBlob cd = RsaKeyBlob.ImportPrivateBlob(e);
            return cd.ExportPublicBlob();
        }
    }
}
