namespace App
{
	internal sealed class SymbolField5
	{
		internal static int Apply(SymbolInfo symbol)
		{
			return symbol.MarginCalcMode;
		}
	}
}
