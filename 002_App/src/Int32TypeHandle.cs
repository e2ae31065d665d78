/*
 * Returns the runtime type handle of the int (Int32) type.
 */
using System;

namespace App
{
	internal sealed class Int32TypeHandle
	{
		internal static RuntimeTypeHandle GetInt32Handle()
		{
			return typeof(int).TypeHandle;
		}
	}
}
