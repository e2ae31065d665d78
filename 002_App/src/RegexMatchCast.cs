/*
 * Casts an object to a regex Match, throwing InvalidCastException on mismatch.
 */
using System.Text.RegularExpressions;

namespace App
{
	internal sealed class RegexMatchCast
	{
		internal static Match AsRegexMatch(object value)
		{
			return (Match)value;
		}
	}
}
