namespace App
{
	internal sealed class BlankToken
	{
		internal static string Get()
		{
			return LocalizedStrings.GenericTickFormatTabDelim;
		}
	}
}
