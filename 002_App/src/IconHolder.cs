namespace App
{
	internal sealed class IconHolder
	{
		internal static void Apply(System.IO.Stream stream)
		{
			stream.Close();
		}
	}
}
