using System.IO;

namespace App
{
	internal sealed class SingletonHolder108
	{
		internal static byte c3467bde97541753bcbc700f6dc515a5e(BinaryReader reader)
		{
			return reader.ReadByte();
		}

		internal static byte Invoke(BinaryReader reader)
		{
			return reader.ReadByte();
		}
	}
}
