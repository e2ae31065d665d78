/*
 * Returns the runtime type handle of the float (Single) type.
 */
using System;

namespace App
{
	internal sealed class SingleTypeHandle
	{
		internal static RuntimeTypeHandle GetSingleHandle()
		{
			return typeof(float).TypeHandle;
		}
	}
}
