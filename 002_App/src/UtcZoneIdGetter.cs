using System;

namespace App
{
	internal sealed class UtcZoneIdGetter
	{
		/// <summary>
		/// The id of the UTC zone.
		/// </summary>
		internal static string Invoke()
		{
			return TimeZoneInfo.Utc.Id;
		}
	}
}
