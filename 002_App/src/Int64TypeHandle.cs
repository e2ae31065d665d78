/*
 * Returns the runtime type handle of the long (Int64) type.
 */
using System;

namespace App
{
	internal sealed class Int64TypeHandle
	{
		internal static RuntimeTypeHandle GetInt64Handle()
		{
			return typeof(long).TypeHandle;
		}
	}
}
