using Beldelix.Model;

namespace App
{
	internal sealed class TickAskSetter
	{
		internal static void Invoke(Tick tick, double ask)
		{
			tick.Ask = ask;
		}
	}
}
