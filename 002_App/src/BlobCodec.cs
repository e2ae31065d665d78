using System;

namespace App
{
	/// <summary>
	/// An RSA key as modulus and exponent, and the layout of its blobs: a 3-byte header (1 for a
	/// private blob, 0 for a public one, then a 16-bit length), then chunks of a 16-bit size
	/// followed by the bytes, the modulus first and the exponent second.
	/// </summary>
	internal class BlobCodec
	{
		internal readonly SignedNumber Modulus;
		internal readonly SignedNumber Exponent;

		internal BlobCodec(bool isPrivate, SignedNumber modulus, SignedNumber exponent)
		{
			Modulus = modulus;
			Exponent = exponent;
		}

		internal static BlobCodec Read(byte[] blob)
		{
			int position = 3;
			byte[] modulus = ReadChunk(blob, ref position);
			byte[] exponent = ReadChunk(blob, ref position);
			return new BlobCodec(blob[0] == 1, new SignedNumber(1, modulus), new SignedNumber(1, exponent));
		}

		/// <summary>
		/// Raises data, read as a big-endian number, to the exponent modulo the modulus.
		/// </summary>
		internal byte[] Apply(byte[] data)
		{
			return new SignedNumber(1, data).ModPow(Exponent, Modulus).ToByteArray();
		}

		internal static int WriteChunk(byte[] data, byte[] blob, int offset)
		{
			BitConverter.GetBytes((short)data.Length).CopyTo(blob, offset);
			data.CopyTo(blob, offset + 2);
			return offset + 2 + data.Length;
		}

		internal static byte[] ReadChunk(byte[] blob, ref int position)
		{
			byte[] data = new byte[BitConverter.ToUInt16(blob, position)];
			Buffer.BlockCopy(blob, position + 2, data, 0, data.Length);
			position += 2 + data.Length;
			return data;
		}
	}
}
