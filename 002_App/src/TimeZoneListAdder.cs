using System;
using System.Collections.Generic;

namespace App
{
	internal sealed class TimeZoneListAdder
	{
		internal static void Invoke(List<TimeZoneInfo> zones, TimeZoneInfo zone)
		{
			zones.Add(zone);
		}
	}
}
