using System;

namespace App
{
	internal sealed class SymbolOptionReader
	{
		internal static TimeZoneInfo Invoke(ExportOptions options)
		{
			return options.AdjustTimeZone;
		}
	}
}
