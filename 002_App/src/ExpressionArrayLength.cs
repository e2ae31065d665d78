/*
 * Returns the length of an array of the parameter's element type as an nuint.
 */
using System;

namespace App
{
	internal sealed class ExpressionArrayLength
	{
		internal static nuint GetExpressionArrayLength(ce84e7280d9b96813d4362f12e8bedc69.c6f5cd8617349fab176d6904d213976a4[] array)
		{
			return (nuint)array.Length;
		}
	}
}
