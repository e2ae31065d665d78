namespace App
{
	internal sealed class MarginCalcModeGetter
	{
		internal static int Apply(SymbolInfo symbol)
		{
			return symbol.MarginCalcMode;
		}

		internal static int Invoke(SymbolInfo info)
		{
			return info.MarginCalcMode;
		}
	}
}
