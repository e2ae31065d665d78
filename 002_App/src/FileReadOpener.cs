namespace App
{
	internal sealed class FileReadOpener
	{
		internal static System.IO.FileStream Apply(System.IO.FileInfo file)
		{
			return file.OpenRead();
		}
	}
}
