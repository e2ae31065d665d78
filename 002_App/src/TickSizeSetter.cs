namespace App
{
	internal sealed class TickSizeSetter
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.TickSize = value;
		}

		internal static void Invoke(SymbolInfo info, double value)
		{
			info.TickSize = value;
		}
	}
}
