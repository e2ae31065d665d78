/*
 * Returns the length of a MemberBinding array as an nuint.
 */
using System;
using System.Linq.Expressions;

namespace App
{
	internal sealed class MemberBindingArrayLength
	{
		internal static nuint GetMemberBindingArrayLength(MemberBinding[] array)
		{
			return (nuint)array.Length;
		}
	}
}
