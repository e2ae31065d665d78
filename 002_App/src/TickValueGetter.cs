namespace App
{
	internal sealed class TickValueGetter
	{
		internal static double Apply(SymbolInfo symbol)
		{
			return symbol.TickValue;
		}

		internal static double Invoke(SymbolInfo info)
		{
			return info.TickValue;
		}
	}
}
