namespace App
{
	internal sealed class GenericTabDelimitedBarFormatGetter
	{
		internal static string Get()
		{
			return LocalizedStrings.GenericBarFormatTabDelim;
		}
	}
}
