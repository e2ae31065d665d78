namespace App
{
	internal sealed class ForexSbBarFormatGetter
	{
		internal static string Get()
		{
			return LocalizedStrings.ForexSbBarFormat;
		}
	}
}
