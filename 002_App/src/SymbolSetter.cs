namespace App
{
	internal sealed class SymbolSetter
	{
		internal static void Apply(SymbolInfo symbol, string value)
		{
			symbol.Symbol = value;
		}
	}
}
