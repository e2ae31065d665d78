namespace App
{
	internal sealed class QuietToken
	{
		internal static string Get()
		{
			return LocalizedStrings.GenericTickFormatCommaDelim;
		}
	}
}
