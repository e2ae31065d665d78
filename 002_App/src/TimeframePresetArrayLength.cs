using System;

namespace App
{
	internal sealed class TimeframePresetArrayLength
	{
		/// <summary>
		/// Length is never negative, so the conversion to nuint is exact.
		/// </summary>
		internal static nuint GetConcreteArrayLength(Timeframe2[] array)
		{
			return (nuint)array.Length;
		}
	}
}
