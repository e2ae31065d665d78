using System;

namespace App
{
	internal sealed class InstanceHolder60
	{
		internal static DateTime Invoke(ExportOptions options)
		{
			return options.FromDate;
		}
	}
}
