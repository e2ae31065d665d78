using System.IO;

namespace App
{
	internal sealed class SharedHolder70
	{
		internal static byte[] Invoke(MemoryStream stream)
		{
			return stream.ToArray();
		}
	}
}
