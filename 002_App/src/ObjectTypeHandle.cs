/*
 * Returns the runtime type handle of the object type.
 */
using System;

namespace App
{
	internal sealed class ObjectTypeHandle
	{
		internal static RuntimeTypeHandle GetObjectHandle()
		{
			return typeof(object).TypeHandle;
		}
	}
}
