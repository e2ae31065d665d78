using System.Numerics;

namespace App
{
	/// <summary>
	/// A big integer given as a sign and a big-endian magnitude, the form in which the RSA key
	/// blobs hold their parts.
	/// </summary>
	internal sealed class SignedNumber
	{
		private readonly BigInteger value;

		internal SignedNumber(int sign, byte[] magnitude)
		{
			byte[] little = new byte[magnitude.Length + 1];
			for (int i = 0; i < magnitude.Length; i++) little[i] = magnitude[magnitude.Length - 1 - i];
			value = sign < 0 ? -new BigInteger(little) : new BigInteger(little);
		}

		private SignedNumber(BigInteger value)
		{
			this.value = value;
		}

		internal int BitLength
		{
			get
			{
				byte[] bytes = ToByteArray();
				if (bytes.Length == 0) return 0;
				int bits = (bytes.Length - 1) * 8;
				for (int top = bytes[0]; top != 0; top >>= 1) bits++;
				return bits;
			}
		}

		/// <summary>
		/// The magnitude big-endian, without leading zero bytes.
		/// </summary>
		internal byte[] ToByteArray()
		{
			byte[] little = BigInteger.Abs(value).ToByteArray();
			int length = little.Length;
			while (length > 0 && little[length - 1] == 0) length--;
			byte[] big = new byte[length];
			for (int i = 0; i < length; i++) big[i] = little[length - 1 - i];
			return big;
		}

		internal SignedNumber ModPow(SignedNumber exponent, SignedNumber modulus)
		{
			return new SignedNumber(BigInteger.ModPow(value, exponent.value, modulus.value));
		}
	}
}
