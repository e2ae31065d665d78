using Beldelix.Model;

namespace App
{
	internal sealed class TickAskVolumeSetter
	{
		internal static void Invoke(Tick tick, double askVolume)
		{
			tick.AskVolume = askVolume;
		}
	}
}
