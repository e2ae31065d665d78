/*
 * Creates a zero-filled byte array; a negative length throws OverflowException.
 */
namespace App
{
	internal sealed class ByteArrayFactory
	{
		internal static byte[] CreateByteArray(int length)
		{
			return new byte[length];
		}
	}
}
