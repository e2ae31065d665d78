namespace App
{
	internal sealed class ForexStrategyBuilderBarFormatGetter
	{
		internal static string Get()
		{
			return LocalizedStrings.ForexSbBarFormat;
		}
	}
}
