namespace App
{
	internal sealed class SymbolField8
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.MarginDivider = value;
		}
	}
}
