using Beldelix.Model;

namespace App
{
	internal sealed class BidVolumeSetter
	{
		internal static void Invoke(Tick tick, double bidVolume)
		{
			tick.BidVolume = bidVolume;
		}
	}
}
