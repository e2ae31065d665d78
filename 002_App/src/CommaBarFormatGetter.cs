namespace App
{
	internal sealed class CommaBarFormatGetter
	{
		internal static string Get()
		{
			return LocalizedStrings.GenericBarFormatCommaDelim;
		}
	}
}
