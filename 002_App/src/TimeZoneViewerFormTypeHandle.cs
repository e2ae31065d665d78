using System;

namespace App
{
	internal sealed class TimeZoneViewerFormTypeHandle
	{
		/// <summary>
		/// Returns the runtime handle for TimeZoneViewerForm.
		/// </summary>
		internal static RuntimeTypeHandle GetC9feHandle()
		{
			return typeof(TimeZoneViewerForm).TypeHandle;
		}
	}
}
