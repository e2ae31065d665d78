using System.IO;

namespace App
{
	internal sealed class ByteArrayWriter
	{
		internal static void Invoke(BinaryWriter writer, byte[] bytes)
		{
			writer.Write(bytes);
		}
	}
}
