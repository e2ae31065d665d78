using System;
using System.Collections.Generic;

namespace App
{
	internal sealed class SupplierDirectory
	{
		internal static void c3467bde97541753bcbc700f6dc515a5e(List<TimeZoneInfo> zones, TimeZoneInfo zone)
		{
			zones.Add(zone);
		}
	}
}
