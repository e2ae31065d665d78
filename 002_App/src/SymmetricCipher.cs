using System.Security.Cryptography;

namespace App
{
	/// <summary>
	/// AES over the messages exchanged with the licence server, keyed by the key's public key: its
	/// SHA-256 is the AES key and its MD5 the IV.
	/// </summary>
	internal sealed class SymmetricCipher
	{
		internal static byte[] Encrypt(byte[] data, byte[] key)
		{
			using (Aes aes = Create(key))
			using (ICryptoTransform transform = aes.CreateEncryptor())
				return transform.TransformFinalBlock(data, 0, data.Length);
		}

		internal static byte[] Decrypt(byte[] data, byte[] key)
		{
			using (Aes aes = Create(key))
			using (ICryptoTransform transform = aes.CreateDecryptor())
				return transform.TransformFinalBlock(data, 0, data.Length);
		}

		private static Aes Create(byte[] key)
		{
			Aes aes = Aes.Create();
			aes.Key = SHA256.Create().ComputeHash(key);
			aes.IV = MD5.Create().ComputeHash(key);
			return aes;
		}
	}
}
