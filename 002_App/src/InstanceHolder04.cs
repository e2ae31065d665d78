using System;

namespace App
{
	internal sealed class InstanceHolder04
	{
		internal static DateTime Create()
		{
			return DateTime.Now;
		}
	}
}
