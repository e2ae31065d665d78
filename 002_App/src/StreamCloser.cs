namespace App
{
	internal sealed class StreamCloser
	{
		internal static void Apply(System.IO.Stream stream)
		{
			stream.Close();
		}
	}
}
