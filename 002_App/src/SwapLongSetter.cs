namespace App
{
	internal sealed class SwapLongSetter
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.SwapLong = value;
		}

		internal static void Invoke(SymbolInfo info, double value)
		{
			info.SwapLong = value;
		}
	}
}
