using System.IO;

namespace App
{
	internal sealed class MemoryStreamArrayCopier
	{
		internal static byte[] Invoke(MemoryStream stream)
		{
			return stream.ToArray();
		}
	}
}
