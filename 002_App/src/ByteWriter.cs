using System.IO;

namespace App
{
	internal sealed class ByteWriter
	{
		internal static void Invoke(BinaryWriter writer, byte value)
		{
			writer.Write(value);
		}
	}
}
