namespace App
{
	internal sealed class CloseSource
	{
		internal static string Get()
		{
			return LocalizedStrings.AmibrokerTickFormat;
		}
	}
}
