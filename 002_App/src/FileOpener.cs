namespace App
{
	internal sealed class FileOpener
	{
		/// <summary>
		/// Creates the file, or truncates it if it exists.
		/// </summary>
		internal static System.IO.FileStream Apply(System.IO.FileInfo file)
		{
			return file.Create();
		}
	}
}
