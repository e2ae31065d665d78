namespace App
{
	internal sealed class ForexTesterBarFormatGetter
	{
		internal static string Get()
		{
			return LocalizedStrings.ForexTesterBarFormat;
		}
	}
}
