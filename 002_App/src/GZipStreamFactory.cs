using System.IO;
using System.IO.Compression;

namespace App
{
	internal sealed class GZipStreamFactory
	{
		internal static GZipStream Create(Stream stream, CompressionMode mode)
		{
			return new GZipStream(stream, mode);
		}
	}
}
