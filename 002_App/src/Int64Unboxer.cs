/*
 * Unboxes an object to long, throwing if it holds another type.
 */
namespace App
{
	internal sealed class Int64Unboxer
	{
		internal static long UnboxInt64(object value)
		{
			return (long)value;
		}
	}
}
