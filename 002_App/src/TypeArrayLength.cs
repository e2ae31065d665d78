/*
 * Returns the length of a Type array as an nuint.
 */
using System;

namespace App
{
	internal sealed class TypeArrayLength
	{
		internal static nuint GetTypeArrayLength(Type[] array)
		{
			return (nuint)array.Length;
		}
	}
}
