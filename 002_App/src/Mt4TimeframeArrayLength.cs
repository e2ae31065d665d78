using System;

namespace App
{
	internal sealed class Mt4TimeframeArrayLength
	{
		/// <summary>
		/// Length is never negative, so the conversion to nuint is exact.
		/// </summary>
		internal static nuint GetConcreteArrayLength(Mt4Timeframe[] array)
		{
			return (nuint)array.Length;
		}
	}
}
