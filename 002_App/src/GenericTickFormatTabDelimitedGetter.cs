namespace App
{
	internal sealed class GenericTickFormatTabDelimitedGetter
	{
		internal static string Get()
		{
			return LocalizedStrings.GenericTickFormatTabDelim;
		}
	}
}
