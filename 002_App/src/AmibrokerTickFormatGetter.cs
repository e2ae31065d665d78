namespace App
{
	internal sealed class AmibrokerTickFormatGetter
	{
		internal static string Get()
		{
			return LocalizedStrings.AmibrokerTickFormat;
		}
	}
}
