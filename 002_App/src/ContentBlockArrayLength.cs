using System;

namespace App
{
	internal sealed class ContentBlockArrayLength
	{
		/// <summary>
		/// Length is never negative, so the conversion to nuint is exact.
		/// </summary>
		internal static nuint GetC424ArrayLength(ContentBlock[] array)
		{
			return (nuint)array.Length;
		}
	}
}
