namespace App
{
	internal sealed class SymbolField7
	{
		internal static double Apply(SymbolInfo symbol)
		{
			return symbol.MarginHedged;
		}
	}
}
