/*
 * Casts an object to Timeframe, giving null when it is not one.
 */
using Beldelix.Model;

namespace App
{
	internal sealed class TimeframeCast
	{
		internal static Timeframe TryCastTimeframe(object value)
		{
			return value as Timeframe;
		}
	}
}
