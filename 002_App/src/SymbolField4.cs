namespace App
{
	internal sealed class SymbolField4
	{
		internal static double Apply(SymbolInfo symbol)
		{
			return symbol.TickValue;
		}
	}
}
