namespace App
{
	internal sealed class Holder116
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.FreezeLevel = value;
		}
	}
}
