using System.IO;
using System.IO.Compression;

namespace App
{
	internal sealed class DiagnosticsLog
	{
		internal static GZipStream cbaf39102d607c0b3de0254e277c272c9(Stream stream, CompressionMode mode)
		{
			return new GZipStream(stream, mode);
		}
	}
}
