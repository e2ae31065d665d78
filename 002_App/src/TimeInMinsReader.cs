namespace App
{
	internal sealed class TimeInMinsReader
	{
		internal static int ReadMinutes(Mt4Timeframe timeframe)
		{
			return timeframe.TimeInMins;
		}
	}
}
