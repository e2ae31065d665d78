using System;
using System.Collections.Generic;

namespace App
{
	internal sealed class TimeZoneListFactory
	{
		internal static List<TimeZoneInfo> Create()
		{
			return new List<TimeZoneInfo>();
		}
	}
}
