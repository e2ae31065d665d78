using System.IO;

namespace App
{
	internal sealed class StreamPositionSetter
	{
		internal static void Invoke(Stream stream, long position)
		{
			stream.Position = position;
		}
	}
}
