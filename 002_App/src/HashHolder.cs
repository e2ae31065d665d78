using Beldelix.Model;

namespace App
{
	internal sealed class HashHolder
	{
		internal static Timeframe[] Invoke()
		{
			return Timeframes.ToArray();
		}
	}
}
