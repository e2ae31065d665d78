namespace App
{
	internal sealed class StaticHolder7
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.SwapLong = value;
		}
	}
}
