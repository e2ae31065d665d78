using Beldelix.Model;

namespace App
{
	internal sealed class StaticHolder38
	{
		internal static void Invoke(Tick tick, double bidVolume)
		{
			tick.BidVolume = bidVolume;
		}
	}
}
