namespace App
{
	internal sealed class LotSizeGetter
	{
		internal static double Apply(SymbolInfo symbol)
		{
			return symbol.LotSize;
		}

		internal static double Invoke(SymbolInfo info)
		{
			return info.LotSize;
		}
	}
}
