/*
 * Returns the length of a FieldInfo array as an nuint.
 */
using System;
using System.Reflection;

namespace App
{
	internal sealed class FieldInfoArrayLength
	{
		internal static nuint GetFieldInfoArrayLength(FieldInfo[] array)
		{
			return (nuint)array.Length;
		}
	}
}
