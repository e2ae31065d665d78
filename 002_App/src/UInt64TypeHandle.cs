/*
 * Returns the runtime type handle of the ulong (UInt64) type.
 */
using System;

namespace App
{
	internal sealed class UInt64TypeHandle
	{
		internal static RuntimeTypeHandle GetUInt64Handle()
		{
			return typeof(ulong).TypeHandle;
		}
	}
}
