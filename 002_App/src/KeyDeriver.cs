namespace App
{
	/// <summary>
	/// The RSA operation over a key blob: Unwrap with a public blob opens a signature. This program
	/// does not sign, so Wrap refuses.
	/// </summary>
	internal sealed class KeyDeriver
	{
		internal static byte[] Unwrap(byte[] signature, byte[] key)
		{
			return BlobCodec.Read(key).Apply(signature);
		}

		internal static byte[] Wrap(byte[] data, byte[] key)
		{
			throw new System.NotSupportedException("This program does not sign.");
		}
	}
}
