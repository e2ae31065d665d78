/*
 * Returns the length of a TimeZoneInfo.AdjustmentRule array as an nuint.
 */
using System;

namespace App
{
	internal sealed class AdjustmentRuleArrayLength
	{
		internal static nuint GetAdjustmentRuleArrayLength(TimeZoneInfo.AdjustmentRule[] array)
		{
			return (nuint)array.Length;
		}
	}
}
