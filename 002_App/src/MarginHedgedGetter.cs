namespace App
{
	internal sealed class MarginHedgedGetter
	{
		internal static double Apply(SymbolInfo symbol)
		{
			return symbol.MarginHedged;
		}

		internal static double Invoke(SymbolInfo info)
		{
			return info.MarginHedged;
		}
	}
}
