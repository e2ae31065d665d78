using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace App
{
	internal sealed class ReadOnlyTimeZoneListFactory
	{
		internal static ReadOnlyCollection<TimeZoneInfo> Create(List<TimeZoneInfo> zones)
		{
			return zones.AsReadOnly();
		}
	}
}
