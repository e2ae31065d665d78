namespace App
{
	internal sealed class InstanceHolder133
	{
		/// <summary>
		/// Reads in this machine's byte order.
		/// </summary>
		internal static int cbaf39102d607c0b3de0254e277c272c9(byte[] value, int startIndex)
		{
			return System.BitConverter.ToInt32(value, startIndex);
		}
	}
}
