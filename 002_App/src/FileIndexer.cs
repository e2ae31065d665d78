using System;
using System.Collections.Generic;

namespace App
{
	internal sealed class FileIndexer
	{
		internal static List<TimeZoneInfo> cbaf39102d607c0b3de0254e277c272c9()
		{
			return new List<TimeZoneInfo>();
		}
	}
}
