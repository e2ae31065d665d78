namespace App
{
	internal sealed class SwapShortSetter
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.SwapShort = value;
		}

		internal static void Invoke(SymbolInfo info, double value)
		{
			info.SwapShort = value;
		}
	}
}
