/*
 * Returns the runtime type handle of the MulticastDelegate class.
 */
using System;

namespace App
{
	internal sealed class MulticastDelegateTypeHandle
	{
		internal static RuntimeTypeHandle GetMulticastDelegateHandle()
		{
			return typeof(MulticastDelegate).TypeHandle;
		}
	}
}
