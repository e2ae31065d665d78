namespace App
{
	internal sealed class SymbolInfoSwapRolloverDaysSetter
	{
		internal static void Invoke(SymbolInfo info, int value)
		{
			info.SwapRolloverDays = value;
		}
	}
}
