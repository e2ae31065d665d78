using Beldelix.Model;

namespace App
{
	internal sealed class TimeframeDirectCast
	{
		/// <summary>
		/// Direct cast: a value of another type throws InvalidCastException.
		/// </summary>
		internal static Timeframe ToTimeframe(object value)
		{
			return (Timeframe)value;
		}
	}
}
