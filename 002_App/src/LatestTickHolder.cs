using Beldelix.Model;

namespace App
{
	internal sealed class LatestTickHolder
	{
		internal static Tick LatestTick;
	}
}
