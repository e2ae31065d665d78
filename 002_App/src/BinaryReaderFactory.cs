using System.IO;

namespace App
{
	internal sealed class BinaryReaderFactory
	{
		internal static BinaryReader Invoke(Stream input)
		{
			return new BinaryReader(input);
		}
	}
}
