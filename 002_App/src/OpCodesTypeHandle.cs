/*
 * Returns the runtime type handle of the static OpCodes class.
 */
using System;
using System.Reflection.Emit;

namespace App
{
	internal sealed class OpCodesTypeHandle
	{
		internal static RuntimeTypeHandle GetOpCodesHandle()
		{
			return typeof(OpCodes).TypeHandle;
		}
	}
}
