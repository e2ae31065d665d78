using System;

namespace App
{
	internal sealed class TimeRangeTypeHandle
	{
		/// <summary>
		/// Returns the runtime handle for TimeRange.
		/// </summary>
		internal static RuntimeTypeHandle GetQuaternaryHandle()
		{
			return typeof(TimeRange).TypeHandle;
		}
	}
}
