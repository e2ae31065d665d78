/*
 * Casts an object to string, giving null when it is not one.
 */
namespace App
{
	internal sealed class StringCast
	{
		internal static string TryCastString(object value)
		{
			return value as string;
		}
	}
}
