namespace App
{
	internal sealed class TimeInMinsSetter
	{
		internal static void Assign(Timeframe2 timeframe, int timeInMins)
		{
			timeframe.TimeInMins = timeInMins;
		}
	}
}
