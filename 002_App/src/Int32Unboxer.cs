/*
 * Unboxes an object to int, throwing if it holds another type.
 */
namespace App
{
	internal sealed class Int32Unboxer
	{
		internal static int UnboxInt32(object value)
		{
			return (int)value;
		}
	}
}
