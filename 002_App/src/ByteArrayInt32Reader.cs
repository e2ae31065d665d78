namespace App
{
	internal sealed class ByteArrayInt32Reader
	{
		/// <summary>
		/// Reads in this machine's byte order.
		/// </summary>
		internal static int Invoke(byte[] value, int startIndex)
		{
			return System.BitConverter.ToInt32(value, startIndex);
		}
	}
}
