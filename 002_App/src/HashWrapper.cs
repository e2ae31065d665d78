using System.Security.Cryptography;

namespace App
{
	/// <summary>
	/// MD5 fed in parts: Finish writes the 16-byte hash and returns its length.
	/// </summary>
	internal sealed class HashWrapper
	{
		private readonly MD5 md5 = MD5.Create();

		internal void Update(byte[] data, int offset, int count)
		{
			md5.TransformBlock(data, offset, count, null, 0);
		}

		internal int Finish(byte[] output, int offset)
		{
			md5.TransformFinalBlock(new byte[0], 0, 0);
			md5.Hash.CopyTo(output, offset);
			return md5.Hash.Length;
		}
	}
}
