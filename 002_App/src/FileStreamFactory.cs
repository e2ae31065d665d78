using System.IO;

namespace App
{
	internal sealed class FileStreamFactory
	{
		internal static FileStream Invoke(string path, FileMode mode, FileAccess access)
		{
			return new FileStream(path, mode, access);
		}
	}
}
