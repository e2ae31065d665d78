namespace App
{
	/// <summary>
	/// The RSA operation over a key blob: Unwrap with a public blob opens a signature, Wrap with a
	/// private blob makes one.
	/// </summary>
	internal sealed class KeyDeriver
	{
		internal static byte[] Unwrap(byte[] signature, byte[] key)
		{
			return BlobCodec.Read(key).Apply(signature);
		}

		internal static byte[] Wrap(byte[] data, byte[] key)
		{
			return BlobCodec.Read(key).Apply(data);
		}
	}
}
