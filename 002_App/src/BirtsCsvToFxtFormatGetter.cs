namespace App
{
	internal sealed class BirtsCsvToFxtFormatGetter
	{
		internal static string Get()
		{
			return LocalizedStrings.BirtsCsv2FxtFormat;
		}
	}
}
