namespace App
{
	internal sealed class SwapEnableSetter
	{
		internal static void Apply(SymbolInfo symbol, int value)
		{
			symbol.SwapEnable = value;
		}

		internal static void Invoke(SymbolInfo info, int value)
		{
			info.SwapEnable = value;
		}
	}
}
