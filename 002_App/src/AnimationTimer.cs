namespace App
{
	internal sealed class AnimationTimer
	{
		internal static string Get()
		{
			return LocalizedStrings.NeuroshellTraderFormat;
		}
	}
}
