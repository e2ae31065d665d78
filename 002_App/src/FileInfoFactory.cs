namespace App
{
	internal sealed class FileInfoFactory
	{
		internal static System.IO.FileInfo Invoke(string path)
		{
			return new System.IO.FileInfo(path);
		}
	}
}
