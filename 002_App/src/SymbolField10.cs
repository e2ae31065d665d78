namespace App
{
	internal sealed class SymbolField10
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.MinLot = value;
		}
	}
}
