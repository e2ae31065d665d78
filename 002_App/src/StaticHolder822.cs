using System.IO;

namespace App
{
	internal sealed class StaticHolder822
	{
		internal static FileStream cbaf39102d607c0b3de0254e277c272c9(string path, FileMode mode, FileAccess access)
		{
			return new FileStream(path, mode, access);
		}
	}
}
