using System;

namespace App
{
	internal sealed class TimeZoneDeserializer
	{
		internal static TimeZoneInfo Invoke(string source)
		{
			return TimeZoneInfo.FromSerializedString(source);
		}
	}
}
