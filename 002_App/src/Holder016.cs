using System;

namespace App
{
	internal sealed class Holder016
	{
		internal static TimeZoneInfo cbaf39102d607c0b3de0254e277c272c9(string id, TimeSpan baseUtcOffset, string displayName, string standardDisplayName)
		{
			return TimeZoneInfo.CreateCustomTimeZone(id, baseUtcOffset, displayName, standardDisplayName);
		}
	}
}
