using System;

namespace App
{
	internal sealed class InstanceHolder22
	{
		internal static TimeZoneInfo cbaf39102d607c0b3de0254e277c272c9(string source)
		{
			return TimeZoneInfo.FromSerializedString(source);
		}
	}
}
