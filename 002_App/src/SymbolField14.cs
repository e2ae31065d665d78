namespace App
{
	internal sealed class SymbolField14
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.TickSize = value;
		}
	}
}
