using System.IO;

namespace App
{
	internal sealed class MemoryStreamFactory
	{
		internal static MemoryStream Call()
		{
			return new MemoryStream();
		}
	}
}
