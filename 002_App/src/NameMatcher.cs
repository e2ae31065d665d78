using System;

namespace App
{
	/// <summary>
	/// Placeholder for a match predicate not yet built.
	/// </summary>
	internal sealed class NameMatcher
	{
		internal static Predicate<string> Matcher;
	}
}
