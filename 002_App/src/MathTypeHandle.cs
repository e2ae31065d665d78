/*
 * Returns the runtime type handle of the static System.Math class.
 */
using System;

namespace App
{
	internal sealed class MathTypeHandle
	{
		internal static RuntimeTypeHandle GetMathHandle()
		{
			return typeof(System.Math).TypeHandle;
		}
	}
}
