using Beldelix.Model;

namespace App
{
	internal sealed class TimeframeArrayGetter
	{
		internal static Timeframe[] Invoke()
		{
			return Timeframes.ToArray();
		}
	}
}
