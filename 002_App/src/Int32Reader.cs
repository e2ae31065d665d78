using System.IO;

namespace App
{
	internal sealed class Int32Reader
	{
		internal static int Invoke(BinaryReader reader)
		{
			return reader.ReadInt32();
		}
	}
}
