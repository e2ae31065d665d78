using System;

namespace App
{
	internal sealed class ExportToDateGetter
	{
		internal static DateTime Invoke(ExportOptions options)
		{
			return options.ToDate;
		}
	}
}
