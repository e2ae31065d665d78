namespace App
{
	internal sealed class SubscriberSlot
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.TickSize;
		}
	}
}
