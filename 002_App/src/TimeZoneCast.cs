using System;

namespace App
{
	internal sealed class TimeZoneCast
	{
		/// <summary>
		/// Direct cast: a value of another type throws InvalidCastException.
		/// </summary>
		internal static TimeZoneInfo ToTimeZone(object value)
		{
			return (TimeZoneInfo)value;
		}
	}
}
