/*
 * Unboxes an object to an OpCode, throwing if it holds another type.
 */
using System.Reflection.Emit;

namespace App
{
	internal sealed class OpCodeUnboxer
	{
		internal static OpCode UnboxOpCode(object value)
		{
			return (OpCode)value;
		}
	}
}
