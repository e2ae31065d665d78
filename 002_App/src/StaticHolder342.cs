using System.IO;

namespace App
{
	internal sealed class StaticHolder342
	{
		internal static long c3467bde97541753bcbc700f6dc515a5e(BinaryReader reader)
		{
			return reader.ReadInt64();
		}

		internal static int Invoke(BinaryReader reader)
		{
			return reader.ReadInt32();
		}
	}
}
