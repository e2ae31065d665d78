using System.IO;

namespace App
{
	internal sealed class Holder110
	{
		internal static void Invoke(MemoryStream stream, byte value)
		{
			stream.WriteByte(value);
		}
	}
}
