using System;

namespace App
{
	internal sealed class cc22e54dce8e2c52a0481bc96c533b049
	{
		internal static TimeZoneInfo.AdjustmentRule[] c3467bde97541753bcbc700f6dc515a5e(TimeZoneInfo zone)
		{
			return zone.GetAdjustmentRules();
		}
	}
}
