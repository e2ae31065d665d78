namespace App
{
	internal sealed class SymbolField12
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.StopLevel = value;
		}
	}
}
