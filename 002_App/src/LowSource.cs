namespace App
{
	internal sealed class LowSource
	{
		internal static string Get()
		{
			return LocalizedStrings.GenericBarFormatTabDelim;
		}
	}
}
