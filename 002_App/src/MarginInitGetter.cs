namespace App
{
	internal sealed class MarginInitGetter
	{
		internal static double Apply(SymbolInfo symbol)
		{
			return symbol.MarginInit;
		}

		internal static double Invoke(SymbolInfo info)
		{
			return info.MarginInit;
		}
	}
}
