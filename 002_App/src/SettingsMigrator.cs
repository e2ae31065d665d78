namespace App
{
	internal sealed class SettingsMigrator
	{
		internal static string Get()
		{
			return LocalizedStrings.ForexSbBarFormat;
		}
	}
}
