using System;

namespace App
{
	internal sealed class InstanceHolder09
	{
		internal static DateTime Invoke(ExportOptions options)
		{
			return options.ToDate;
		}
	}
}
