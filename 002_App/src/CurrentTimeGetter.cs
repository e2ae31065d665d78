using System;

namespace App
{
	internal sealed class CurrentTimeGetter
	{
		internal static DateTime Create()
		{
			return DateTime.Now;
		}
	}
}
