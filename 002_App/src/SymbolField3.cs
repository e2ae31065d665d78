namespace App
{
	internal sealed class SymbolField3
	{
		internal static double Apply(SymbolInfo symbol)
		{
			return symbol.LotSize;
		}
	}
}
