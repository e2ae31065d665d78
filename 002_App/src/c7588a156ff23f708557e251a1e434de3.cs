using System.IO;

namespace App
{
	internal sealed class c7588a156ff23f708557e251a1e434de3
	{
		internal static BinaryReader cbaf39102d607c0b3de0254e277c272c9(Stream input)
		{
			return new BinaryReader(input);
		}
	}
}
