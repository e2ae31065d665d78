namespace App
{
	internal sealed class NinjaTickFormatGetter
	{
		internal static string Get()
		{
			return LocalizedStrings.NinjaTickFormat;
		}
	}
}
