using System.IO;

namespace App
{
	internal sealed class StaticHolder53
	{
		internal static long c3467bde97541753bcbc700f6dc515a5e(Stream stream, long offset, SeekOrigin origin)
		{
			return stream.Seek(offset, origin);
		}
	}
}
