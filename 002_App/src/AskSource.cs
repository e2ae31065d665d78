namespace App
{
	internal sealed class AskSource
	{
		internal static string Get()
		{
			return LocalizedStrings.BirtsCsv2FxtFormat;
		}
	}
}
