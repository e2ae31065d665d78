/*
 * Returns the length of an int array as an nuint.
 */
namespace App
{
	internal sealed class IntArrayLength
	{
		internal static nuint GetIntArrayLength(int[] array)
		{
			return (nuint)array.Length;
		}
	}
}
