using System.IO;

namespace App
{
	internal sealed class StreamBytesReader
	{
		/// <summary>
		/// Returns the count actually read, which may be less than count.
		/// </summary>
		internal static int Invoke(Stream stream, byte[] buffer, int offset, int count)
		{
			return stream.Read(buffer, offset, count);
		}
	}
}
