/*
 * Returns the runtime type handle of the DateTime structure.
 */
using System;

namespace App
{
	internal sealed class DateTimeTypeHandle
	{
		internal static RuntimeTypeHandle GetDateTimeHandle()
		{
			return typeof(DateTime).TypeHandle;
		}
	}
}
