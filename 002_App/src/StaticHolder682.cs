using System.IO;

namespace App
{
	internal sealed class StaticHolder682
	{
		internal static void Invoke(BinaryWriter writer, byte[] bytes)
		{
			writer.Write(bytes);
		}
	}
}
