namespace App
{
	internal sealed class StaticHolder332
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.SwapShort = value;
		}
	}
}
