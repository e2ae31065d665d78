using System;

namespace App
{
	internal sealed class ExportFromDateGetter
	{
		internal static DateTime Invoke(ExportOptions options)
		{
			return options.FromDate;
		}
	}
}
