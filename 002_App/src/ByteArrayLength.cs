namespace App
{
	internal sealed class ByteArrayLength
	{
		internal static long GetLength(byte[] array)
		{
			return array.LongLength;
		}
	}
}
