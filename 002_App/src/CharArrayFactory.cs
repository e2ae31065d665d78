/*
 * Creates a char array of zero chars; negative lengths throw.
 */
namespace App
{
	internal sealed class CharArrayFactory
	{
		internal static char[] CreateCharArray(int length)
		{
			return new char[length];
		}
	}
}
