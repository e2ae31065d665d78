namespace App
{
	internal sealed class TimeInMinsReader
	{
		internal static int ReadMinutes(Timeframe2 timeframe)
		{
			return timeframe.TimeInMins;
		}
	}
}
