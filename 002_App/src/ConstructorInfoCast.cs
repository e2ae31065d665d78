/*
 * Casts an object to ConstructorInfo, giving null when it is not one.
 */
using System.Reflection;

namespace App
{
	internal sealed class ConstructorInfoCast
	{
		internal static ConstructorInfo TryCastConstructorInfo(object value)
		{
			return value as ConstructorInfo;
		}
	}
}
