namespace App
{
	internal sealed class StreamHolder
	{
		internal static string Get()
		{
			return LocalizedStrings.AmibrokerBarFormat;
		}
	}
}
