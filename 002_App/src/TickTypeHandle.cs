/*
 * Returns the runtime type handle of the Tick type.
 */
using System;
using Beldelix.Model;

namespace App
{
	internal sealed class TickTypeHandle
	{
		internal static RuntimeTypeHandle GetTickHandle()
		{
			return typeof(Tick).TypeHandle;
		}
	}
}
