namespace App
{
	internal sealed class NeuroshellTraderFormatGetter
	{
		internal static string Get()
		{
			return LocalizedStrings.NeuroshellTraderFormat;
		}
	}
}
