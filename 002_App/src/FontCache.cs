using Beldelix.Model;

namespace App
{
	internal sealed class FontCache
	{
		internal static void Invoke(Tick tick, double ask)
		{
			tick.Ask = ask;
		}
	}
}
