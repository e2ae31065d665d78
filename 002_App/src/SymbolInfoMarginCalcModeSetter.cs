namespace App
{
	internal sealed class SymbolInfoMarginCalcModeSetter
	{
		internal static void Apply(SymbolInfo symbol, int value)
		{
			symbol.MarginCalcMode = value;
		}
	}
}
