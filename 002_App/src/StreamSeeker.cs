using System.IO;

namespace App
{
	internal sealed class StreamSeeker
	{
		internal static long Invoke(Stream stream, long offset, SeekOrigin origin)
		{
			return stream.Seek(offset, origin);
		}
	}
}
