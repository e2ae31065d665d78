namespace App
{
	internal sealed class MarginDividerSetter
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.MarginDivider = value;
		}
	}
}
