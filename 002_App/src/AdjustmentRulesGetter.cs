using System;

namespace App
{
	internal sealed class AdjustmentRulesGetter
	{
		internal static TimeZoneInfo.AdjustmentRule[] Invoke(TimeZoneInfo zone)
		{
			return zone.GetAdjustmentRules();
		}
	}
}
