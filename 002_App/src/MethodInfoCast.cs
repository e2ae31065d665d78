/*
 * Casts an object to MethodInfo, throwing InvalidCastException on a mismatched type.
 */
using System.Reflection;

namespace App
{
	internal sealed class MethodInfoCast
	{
		internal static MethodInfo AsMethodInfo(object value)
		{
			return (MethodInfo)value;
		}
	}
}
