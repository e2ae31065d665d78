namespace App
{
	internal sealed class SharedInstance12
	{
		internal static System.IO.FileStream Apply(System.IO.FileInfo file)
		{
			return file.OpenRead();
		}
	}
}
