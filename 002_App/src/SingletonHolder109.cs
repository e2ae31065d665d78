namespace App
{
	internal sealed class SingletonHolder109
	{
		internal static void Assign(Timeframe2 timeframe, int timeInMins)
		{
			timeframe.TimeInMins = timeInMins;
		}
	}
}
