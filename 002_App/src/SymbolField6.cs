namespace App
{
	internal sealed class SymbolField6
	{
		internal static double Apply(SymbolInfo symbol)
		{
			return symbol.MarginInit;
		}
	}
}
