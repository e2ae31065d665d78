using System;
using Beldelix.Model;

namespace App
{
	internal sealed class PenCache
	{
		internal static void Invoke(Tick tick, DateTime time)
		{
			tick.Timestamp = time;
		}
	}
}
