namespace App
{
	internal sealed class EpsilonToken
	{
		internal static System.IO.FileInfo Invoke(string path)
		{
			return new System.IO.FileInfo(path);
		}
	}
}
