namespace App
{
	/// <summary>
	/// Allocates an array of nulls; a negative length throws.
	/// </summary>
	internal sealed class TimeframePresetArrayFactory
	{
		internal static Timeframe2[] CreateExpressionArray(int length)
		{
			return new Timeframe2[length];
		}
	}
}
