namespace App
{
	/// <summary>
	/// Allocates an array of nulls; a negative length throws.
	/// </summary>
	internal sealed class Mt4TimeframeArrayFactory
	{
		internal static Mt4Timeframe[] CreateExpressionArray(int length)
		{
			return new Mt4Timeframe[length];
		}
	}
}
