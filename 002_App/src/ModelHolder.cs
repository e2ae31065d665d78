namespace App
{
	internal sealed class ModelHolder
	{
		internal static bool Apply(System.IO.FileInfo file)
		{
			return file.Exists;
		}
	}
}
