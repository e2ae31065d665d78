/*
 * Joins four strings in order; null arguments count as empty strings.
 */
namespace App
{
	internal sealed class StringConcatenator
	{
		internal static string ConcatFourStrings(string first, string second, string third, string fourth)
		{
			return first + second + third + fourth;
		}
	}
}
