namespace App
{
	internal sealed class GenericTickCommaFormatGetter
	{
		internal static string Get()
		{
			return LocalizedStrings.GenericTickFormatCommaDelim;
		}
	}
}
