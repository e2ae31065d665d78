namespace App
{
	internal sealed class SingletonHolder086
	{
		internal static int Apply(SymbolInfo symbol)
		{
			return symbol.SwapEnable;
		}
	}
}
