using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace App
{
	internal sealed class Holder121
	{
		internal static ReadOnlyCollection<TimeZoneInfo> cbaf39102d607c0b3de0254e277c272c9(List<TimeZoneInfo> zones)
		{
			return zones.AsReadOnly();
		}
	}
}
