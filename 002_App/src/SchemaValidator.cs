using Beldelix.Model;

namespace App
{
	internal sealed class SchemaValidator
	{
		internal static void Invoke(Tick tick, double askVolume)
		{
			tick.AskVolume = askVolume;
		}
	}
}
