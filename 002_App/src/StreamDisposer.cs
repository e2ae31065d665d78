using System.IO;

namespace App
{
	internal sealed class StreamDisposer
	{
		internal static void Invoke(Stream stream)
		{
			stream.Dispose();
		}
	}
}
