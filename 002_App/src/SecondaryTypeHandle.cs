/*
 * Returns the runtime type handle of the type named in the typeof expression.
 */
using System;

namespace App
{
	internal sealed class SecondaryTypeHandle
	{
		internal static RuntimeTypeHandle GetSecondaryHandle()
		{
			return typeof(cc14ba76f6b55d9c5d3a9c81227f7a01c).TypeHandle;
		}
	}
}
