namespace App
{
	internal sealed class NinjaBarFormatGetter
	{
		internal static string Get()
		{
			return LocalizedStrings.NinjaBarFormat;
		}
	}
}
