using System;

namespace App
{
	internal sealed class RightToken
	{
		internal static DateTime Create(ref DateTime time, double seconds)
		{
			return time.AddSeconds(seconds);
		}
	}
}
