using System;

namespace App
{
	internal sealed class AdjustTimeZoneGetter
	{
		internal static TimeZoneInfo Invoke(ExportOptions options)
		{
			return options.AdjustTimeZone;
		}
	}
}
