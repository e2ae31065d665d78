using Beldelix.Model;

namespace App
{
	internal sealed class PeriodGetter
	{
		internal static long Invoke(Timeframe timeframe)
		{
			return timeframe.Period;
		}
	}
}
