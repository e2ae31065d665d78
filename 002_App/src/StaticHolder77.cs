namespace App
{
	internal sealed class StaticHolder77
	{
		internal static void Apply(SymbolInfo symbol, string value)
		{
			symbol.Symbol = value;
		}
	}
}
