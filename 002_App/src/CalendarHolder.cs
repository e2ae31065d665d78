using Beldelix.Model;

namespace App
{
	internal sealed class CalendarHolder
	{
		internal static long Invoke(Timeframe timeframe)
		{
			return timeframe.Period;
		}
	}
}
