/*
 * Turns strings into Base64 Rijndael ciphertext and back. The static constructor runs once and
 * derives the key and then the IV from one Rfc2898DeriveBytes instance, seeded with a stored
 * passphrase whose ASCII bytes also serve as the salt. Encrypt and Decrypt therefore share the
 * same key and IV for the life of the process.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace App
{
        public static class StringCipher
        {
                private static readonly byte[] salt;
                private static readonly byte[] key;
                private static readonly byte[] iv;
                private static readonly Rfc2898DeriveBytes deriveBytes;
                static StringCipher()
                {
                        salt = Encoding.ASCII.GetBytes(StringTable.ReadString(25074));
                        deriveBytes = new Rfc2898DeriveBytes(StringTable.ReadString(25074), salt);
                        // Key and IV are read in turn from one derived byte stream, so swapping
                        // these lines changes both values.
                        key = deriveBytes.GetBytes(BinaryResource.ReadInt(15804));
                        iv = deriveBytes.GetBytes(BinaryResource.ReadInt(15808));
                }
                public static string Encrypt(string text)
                {
                        RijndaelManaged rijndael = new RijndaelManaged
                        {
                                Key = key,
                                IV = iv
                        };
                        byte[] bytes = Encoding.UTF8.GetBytes(text);
                        using (ICryptoTransform transform = rijndael.CreateEncryptor())
                        using (MemoryStream memory = new MemoryStream())
                        using (CryptoStream crypto = new CryptoStream(memory, transform, CryptoStreamMode.Write))
                        {
                                crypto.Write(bytes, BinaryResource.ReadInt(15788), bytes.Length);
                                // Writes the padded final block; the memory is read only after
                                // this, or the output would be cut short.
                                crypto.FlushFinalBlock();
                                return Convert.ToBase64String(memory.ToArray());
                        }
                }
                public static string Decrypt(string text)
                {
                        RijndaelManaged rijndael = new RijndaelManaged();
                        // Input that is not valid Base64 throws FormatException before any
                        // decryption starts.
                        byte[] bytes = Convert.FromBase64String(text);
                        using (ICryptoTransform transform = rijndael.CreateDecryptor(key, iv))
                        using (MemoryStream memory = new MemoryStream(bytes))
                        using (CryptoStream crypto = new CryptoStream(memory, transform, CryptoStreamMode.Read))
                        {
                                // Ciphertext length bounds the plaintext length, since padding
                                // only adds bytes.
                                byte[] buffer = new byte[bytes.Length];
                                int count = crypto.Read(buffer, BinaryResource.ReadInt(15796), buffer.Length);
                                // Decodes just the count bytes read, dropping the unused zero tail
                                // of the buffer.
                                return Encoding.UTF8.GetString(buffer, BinaryResource.ReadInt(15800), count);
                        }
                }
        }
}
