/*
 * Casts an object to MethodBase, giving null when it is not one.
 */
using System.Reflection;

namespace App
{
	internal sealed class MethodBaseCast
	{
		internal static MethodBase TryCastMethodBase(object value)
		{
			return value as MethodBase;
		}
	}
}
