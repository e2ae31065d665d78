/*
 * Casts an object to FieldInfo, throwing InvalidCastException on a mismatched type.
 */
using System.Reflection;

namespace App
{
	internal sealed class FieldInfoCast
	{
		internal static FieldInfo AsFieldInfo(object value)
		{
			return (FieldInfo)value;
		}
	}
}
