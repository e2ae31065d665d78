using System;
using Beldelix.Model;

namespace App
{
	internal sealed class TickTimestampSetter
	{
		internal static void Invoke(Tick tick, DateTime time)
		{
			tick.Timestamp = time;
		}
	}
}
