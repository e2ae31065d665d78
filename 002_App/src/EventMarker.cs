namespace App
{
	internal sealed class EventMarker
	{
		internal static string Get()
		{
			return LocalizedStrings.GenericBarFormatCommaDelim;
		}
	}
}
