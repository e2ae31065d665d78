using System;

namespace App
{
	internal sealed class MenuFactory
	{
		internal static TimeZoneInfo cbaf39102d607c0b3de0254e277c272c9(string id, TimeSpan baseUtcOffset, string displayName, string standardDisplayName, string daylightDisplayName, TimeZoneInfo.AdjustmentRule[] adjustmentRules)
		{
			return TimeZoneInfo.CreateCustomTimeZone(id, baseUtcOffset, displayName, standardDisplayName, daylightDisplayName, adjustmentRules);
		}
	}
}
