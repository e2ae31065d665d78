namespace App
{
	internal sealed class Holder014
	{
		internal static int Invoke(SymbolInfo info)
		{
			return info.SwapRolloverDays;
		}
	}
}
