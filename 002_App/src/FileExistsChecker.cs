namespace App
{
	internal sealed class FileExistsChecker
	{
		internal static bool Apply(System.IO.FileInfo file)
		{
			return file.Exists;
		}
	}
}
