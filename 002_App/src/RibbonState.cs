namespace App
{
	internal sealed class RibbonState
	{
		internal static string Get()
		{
			return LocalizedStrings.NinjaTickFormat;
		}
	}
}
