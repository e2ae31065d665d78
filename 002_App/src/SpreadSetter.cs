namespace App
{
	internal sealed class SpreadSetter
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.Spread = value;
		}

		internal static void Invoke(SymbolInfo info, double value)
		{
			info.Spread = value;
		}
	}
}
