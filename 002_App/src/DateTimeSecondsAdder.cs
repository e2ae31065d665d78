using System;

namespace App
{
	internal sealed class DateTimeSecondsAdder
	{
		internal static DateTime Create(ref DateTime time, double seconds)
		{
			return time.AddSeconds(seconds);
		}
	}
}
