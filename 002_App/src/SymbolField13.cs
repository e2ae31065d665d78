namespace App
{
	internal sealed class SymbolField13
	{
		internal static void Apply(SymbolInfo symbol, int value)
		{
			symbol.SwapEnable = value;
		}
	}
}
