namespace App
{
	internal sealed class SwapRolloverDaysGetter
	{
		internal static int Invoke(SymbolInfo info)
		{
			return info.SwapRolloverDays;
		}
	}
}
