using System;

namespace App
{
	internal sealed class TimeZoneHolder
	{
		/// <summary>
		/// Placeholder that stands for a zone not built.
		/// </summary>
		internal static TimeZoneInfo TimeZone;
	}
}
