using System;

namespace App
{
	public static class DateTimeExtensions
	{
		/// <summary>
		/// Obtain date of the most recent specified day of week on or before the given date
		/// </summary>
		public static DateTime PreviousDayOfWeek(DateTime from, DayOfWeek dayOfWeek)
		{
			// Difference of weekday values lies in -6..6; a negative one wraps forward a week.
			int dist = from.DayOfWeek - dayOfWeek;
			if (dist < 0)
				dist = dist + 7;
			DateTime result = from.AddDays(-1 * dist);
			return result.Date;
		}

		public static DateTime StripTime(DateTime from)
		{
			// Returns the same day at midnight, e.g. 17 March 15:30 gives 17 March 00:00.
			return new DateTime(from.Year, from.Month, from.Day);
		}
	}
}
