using System.IO;

namespace App
{
	internal sealed class MemoryStreamByteWriter
	{
		internal static void Invoke(MemoryStream stream, byte value)
		{
			stream.WriteByte(value);
		}
	}
}
