using Beldelix.Model;

namespace App
{
	internal sealed class InstanceHolder127
	{
		internal static Tick LatestTick;
	}
}
