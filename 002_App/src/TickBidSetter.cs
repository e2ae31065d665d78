using Beldelix.Model;

namespace App
{
	internal sealed class TickBidSetter
	{
		internal static void Invoke(Tick tick, double bid)
		{
			tick.Bid = bid;
		}
	}
}
