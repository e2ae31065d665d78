using System.IO;

namespace App
{
	internal sealed class IntegerReader
	{
		internal static long ReadInt64(BinaryReader reader)
		{
			return reader.ReadInt64();
		}

		internal static int Invoke(BinaryReader reader)
		{
			return reader.ReadInt32();
		}
	}
}
