/*
 * Casts an object to PropertyInfo, throwing InvalidCastException on a mismatched type.
 */
using System.Reflection;

namespace App
{
	internal sealed class PropertyInfoCast
	{
		internal static PropertyInfo AsPropertyInfo(object value)
		{
			return (PropertyInfo)value;
		}
	}
}
