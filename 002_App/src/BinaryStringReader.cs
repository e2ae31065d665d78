using System.IO;

namespace App
{
	internal sealed class BinaryStringReader
	{
		internal static string Invoke(BinaryReader reader)
		{
			return reader.ReadString();
		}
	}
}
