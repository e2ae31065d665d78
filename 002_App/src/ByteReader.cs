using System.IO;

namespace App
{
	internal sealed class ByteReader
	{
		internal static byte Call(BinaryReader reader)
		{
			return reader.ReadByte();
		}

		internal static byte Invoke(BinaryReader reader)
		{
			return reader.ReadByte();
		}
	}
}
