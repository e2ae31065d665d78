namespace App
{
	internal sealed class SwapEnableGetter
	{
		internal static int Apply(SymbolInfo symbol)
		{
			return symbol.SwapEnable;
		}
	}
}
