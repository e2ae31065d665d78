namespace App
{
	internal sealed class SymbolField11
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.Spread = value;
		}
	}
}
