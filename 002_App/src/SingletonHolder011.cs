using System.IO;

namespace App
{
	internal sealed class SingletonHolder011
	{
		internal static int c3467bde97541753bcbc700f6dc515a5e(BinaryReader reader)
		{
			return reader.ReadInt32();
		}
	}
}
