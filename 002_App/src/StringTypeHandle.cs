/*
 * Returns the runtime type handle of the string type.
 */
using System;

namespace App
{
	internal sealed class StringTypeHandle
	{
		internal static RuntimeTypeHandle GetStringHandle()
		{
			return typeof(string).TypeHandle;
		}
	}
}
