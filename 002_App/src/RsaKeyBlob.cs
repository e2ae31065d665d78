/*
 * Holds the parts of an RSA private key as SignedNumber values and converts them to and from byte
 * blobs. The base BlobCodec gets the modulus and the private exponent, which appear here as
 * Modulus and Exponent. The class itself keeps the public exponent, both primes, both prime
 * exponents and the coefficient. ExportPrivateBlob and ExportPublicBlob write a 3-byte header
 * followed by chunks through BlobCodec.WriteChunk, and ImportPrivateBlob reads chunks back with
 * BlobCodec.ReadChunk. ParseRsaPrivateBlob instead reads a fixed little-endian structure with a
 * checked header, sizing its fields from a stored bit length.
 */
using System;
using System.Security.Cryptography;
namespace App
{
	internal sealed class RsaKeyBlob : BlobCodec
	{
		private readonly SignedNumber publicExponent;
		private readonly SignedNumber primeP;
		private readonly SignedNumber primeQ;
		private readonly SignedNumber exponentP;
		private readonly SignedNumber exponentQ;
		private readonly SignedNumber coefficient;

		internal SignedNumber PublicExponent
		{
			get { return publicExponent; }
		}

		internal SignedNumber PrimeP
		{
			get { return primeP; }
		}

		internal SignedNumber PrimeQ
		{
			get { return primeQ; }
		}

		internal SignedNumber ExponentP
		{
			get { return exponentP; }
		}

		internal SignedNumber ExponentQ
		{
			get { return exponentQ; }
		}

		internal SignedNumber Coefficient
		{
			get { return coefficient; }
		}

		/// <summary>
		/// The third argument, not the second, goes to the base as its exponent, so Exponent
		/// returns privateExponent and the second argument is kept as PublicExponent.
		/// </summary>
		internal RsaKeyBlob(SignedNumber modulus, SignedNumber exponent, SignedNumber privateExponent, SignedNumber prime1, SignedNumber prime2, SignedNumber exponent1, SignedNumber exponent2, SignedNumber inverseQ) : base(true, modulus, privateExponent)
		{
			publicExponent = exponent;
			primeP = prime1;
			primeQ = prime2;
			exponentP = exponent1;
			exponentQ = exponent2;
			coefficient = inverseQ;
		}

		internal byte[] ExportPrivateBlob()
		{
			byte[] modulusBytes = Modulus.ToByteArray();
			byte[] privateExponentBytes = Exponent.ToByteArray();
			byte[] publicExponentBytes = publicExponent.ToByteArray();
			byte[] primePBytes = primeP.ToByteArray();
			byte[] primeQBytes = primeQ.ToByteArray();
			byte[] exponentPBytes = exponentP.ToByteArray();
			byte[] exponentQBytes = exponentQ.ToByteArray();
			byte[] coefficientBytes = coefficient.ToByteArray();
			// 19 is the 3 header bytes plus 2 bytes for each of the eight chunks, the same
			// allowance as the 7 in ExportPublicBlob (3 + 2 × 2), so each WriteChunk call is
			// budgeted two bytes beyond its data.
			byte[] blob = new byte[19 + modulusBytes.Length + privateExponentBytes.Length + publicExponentBytes.Length + primePBytes.Length + primeQBytes.Length + exponentPBytes.Length + exponentQBytes.Length + coefficientBytes.Length];
			// Byte 0 marks the kind, 1 here and 0 in the public blob; bytes 1 and 2 hold the bit
			// length of primeQ cast to short, in BitConverter's machine byte order, so lengths
			// above 32767 wrap.
			blob[0] = 1;
			byte[] lengthBytes = BitConverter.GetBytes((short)primeQ.BitLength);
			lengthBytes.CopyTo(blob, 1);
			// Chunks start after the 3-byte header and each call returns the offset just past what
			// it wrote, so the order of these calls fixes the order in which a reader must take
			// them.
			int offset = 3;
			offset = BlobCodec.WriteChunk(modulusBytes, blob, offset);
			offset = BlobCodec.WriteChunk(privateExponentBytes, blob, offset);
			offset = BlobCodec.WriteChunk(publicExponentBytes, blob, offset);
			offset = BlobCodec.WriteChunk(primePBytes, blob, offset);
			offset = BlobCodec.WriteChunk(primeQBytes, blob, offset);
			offset = BlobCodec.WriteChunk(exponentPBytes, blob, offset);
			offset = BlobCodec.WriteChunk(exponentQBytes, blob, offset);
			offset = BlobCodec.WriteChunk(coefficientBytes, blob, offset);
			return blob;
		}

		internal byte[] ExportPublicBlob()
		{
			byte[] modulusBytes = Modulus.ToByteArray();
			byte[] exponentBytes = Exponent.ToByteArray();
			byte[] blob = new byte[modulusBytes.Length + exponentBytes.Length + 7];
			blob[0] = 0;
			byte[] lengthBytes = BitConverter.GetBytes((short)primeQ.BitLength);
			lengthBytes.CopyTo(blob, 1);
			int offset = 3;
			offset = BlobCodec.WriteChunk(modulusBytes, blob, offset);
			offset = BlobCodec.WriteChunk(exponentBytes, blob, offset);
			return blob;
		}

		internal static RsaKeyBlob ImportPrivateBlob(byte[] data)
		{
			// Skips the 3-byte header without checking the kind byte or the bit length, then reads
			// eight chunks in sequence. Each chunk is wrapped in a SignedNumber with first
			// argument 1 and passed to the constructor in the order read, so the second chunk
			// becomes PublicExponent and the third becomes the base Exponent.
			int position = 3;
			byte[] modulusBytes = BlobCodec.ReadChunk(data, ref position);
			byte[] exponentBytes = BlobCodec.ReadChunk(data, ref position);
			byte[] privateExponentBytes = BlobCodec.ReadChunk(data, ref position);
			byte[] primePBytes = BlobCodec.ReadChunk(data, ref position);
			byte[] primeQBytes = BlobCodec.ReadChunk(data, ref position);
			byte[] exponentPBytes = BlobCodec.ReadChunk(data, ref position);
			byte[] exponentQBytes = BlobCodec.ReadChunk(data, ref position);
			byte[] coefficientBytes = BlobCodec.ReadChunk(data, ref position);
			return new RsaKeyBlob(new SignedNumber(1, modulusBytes), new SignedNumber(1, exponentBytes), new SignedNumber(1, privateExponentBytes), new SignedNumber(1, primePBytes), new SignedNumber(1, primeQBytes), new SignedNumber(1, exponentPBytes), new SignedNumber(1, exponentQBytes), new SignedNumber(1, coefficientBytes));
		}

		/// <summary>
		/// Assembles four bytes low byte first: bytes 01 02 00 00 at offset give 0x0201 = 513. A
		/// top byte of 0x80 or more gives a negative result.
		/// </summary>
		private static int ReadInt32(byte[] data, int offset)
		{
			return (data[offset + 3] << 24) | (data[offset + 2] << 16) | (data[offset + 1] << 8) | data[offset];
		}

		/// <summary>
		/// Same low-byte-first assembly, read as unsigned so it can be compared with the 32-bit
		/// marker.
		/// </summary>
		private static uint ReadUInt32(byte[] data, int offset)
		{
			return (uint)((data[offset + 3] << 24) | (data[offset + 2] << 16) | (data[offset + 1] << 8) | data[offset]);
		}

		/// <summary>
		/// Expects a 4-byte header, a 32-bit marker at offset+8, a bit length at +12 and a 4-byte
		/// public exponent at +16. From +20 come the modulus (bitLength/8 bytes), then five
		/// half-length fields for P, Q, their exponents and the coefficient, then the private
		/// exponent. Example: bitLength 2048 gives fields of 256 and 128 bytes, so a complete
		/// structure spans 20 + 256 + 5 × 128 + 256 = 1172 bytes.
		/// </summary>
		internal static RsaKeyBlob ParseRsaPrivateBlob(byte[] data, int offset)
		{
			if (data == null)
			{
				throw new ArgumentNullException(StringTable.ReadString(53726));
			}
			// A negative offset is not rejected here; it fails inside the try and is wrapped like
			// any other read error.
			if (offset >= data.Length)
			{
				throw new ArgumentException(StringTable.ReadString(53735));
			}
			// Everything in this block is caught and rethrown as a CryptographicException with the
			// original as its inner exception. That includes the header-mismatch exception and any
			// out-of-range copy caused by short data.
			try
			{
				if (data[offset] != 7 || data[offset + 1] != 2 || data[offset + 2] != 0 || data[offset + 3] != 0 || ReadUInt32(data, offset + 8) != 843141970u)
				{
					throw new CryptographicException(StringTable.ReadString(53772));
				}
				int bitLength = ReadInt32(data, offset + 12);
				byte[] exponentBytes = new byte[4];
				Buffer.BlockCopy(data, offset + 16, exponentBytes, 0, 4);
				// Each field is reversed after copying, turning the blob's least-significant-first
				// order around before it reaches SignedNumber.
				Array.Reverse(exponentBytes);
				int position = offset + 20;
				// The shifts truncate bit lengths that are not multiples of 8, and byte lengths
				// that are odd for the halves.
				int byteLength = bitLength >> 3;
				byte[] modulusBytes = new byte[byteLength];
				Buffer.BlockCopy(data, position, modulusBytes, 0, byteLength);
				Array.Reverse(modulusBytes);
				position += byteLength;
				int halfLength = byteLength >> 1;
				byte[] primePBytes = new byte[halfLength];
				Buffer.BlockCopy(data, position, primePBytes, 0, halfLength);
				Array.Reverse(primePBytes);
				position += halfLength;
				byte[] primeQBytes = new byte[halfLength];
				Buffer.BlockCopy(data, position, primeQBytes, 0, halfLength);
				Array.Reverse(primeQBytes);
				position += halfLength;
				byte[] exponentPBytes = new byte[halfLength];
				Buffer.BlockCopy(data, position, exponentPBytes, 0, halfLength);
				Array.Reverse(exponentPBytes);
				position += halfLength;
				byte[] exponentQBytes = new byte[halfLength];
				Buffer.BlockCopy(data, position, exponentQBytes, 0, halfLength);
				Array.Reverse(exponentQBytes);
				position += halfLength;
				byte[] coefficientBytes = new byte[halfLength];
				Buffer.BlockCopy(data, position, coefficientBytes, 0, halfLength);
				Array.Reverse(coefficientBytes);
				position += halfLength;
				byte[] privateExponentBytes = new byte[byteLength];
				// When the data ends before the private exponent, that field is left as byteLength
				// zero bytes instead of failing.
				if (position + byteLength <= data.Length)
				{
					Buffer.BlockCopy(data, position, privateExponentBytes, 0, byteLength);
					Array.Reverse(privateExponentBytes);
				}
				return new RsaKeyBlob(new SignedNumber(1, modulusBytes), new SignedNumber(1, exponentBytes), new SignedNumber(1, privateExponentBytes), new SignedNumber(1, primePBytes), new SignedNumber(1, primeQBytes), new SignedNumber(1, exponentPBytes), new SignedNumber(1, exponentQBytes), new SignedNumber(1, coefficientBytes));
			}
			catch (Exception ex)
			{
				throw new CryptographicException(StringTable.ReadString(53811), ex);
			}
		}
	}
}
