namespace App
{
	internal sealed class AmibrokerBarFormatGetter
	{
		internal static string Get()
		{
			return LocalizedStrings.AmibrokerBarFormat;
		}
	}
}
