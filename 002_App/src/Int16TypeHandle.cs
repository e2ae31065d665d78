/*
 * Returns the runtime type handle of the short (Int16) type.
 */
using System;

namespace App
{
	internal sealed class Int16TypeHandle
	{
		internal static RuntimeTypeHandle GetInt16Handle()
		{
			return typeof(short).TypeHandle;
		}
	}
}
