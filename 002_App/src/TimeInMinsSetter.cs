namespace App
{
	internal sealed class TimeInMinsSetter
	{
		internal static void Assign(Mt4Timeframe timeframe, int timeInMins)
		{
			timeframe.TimeInMins = timeInMins;
		}
	}
}
