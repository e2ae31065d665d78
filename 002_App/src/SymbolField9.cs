namespace App
{
	internal sealed class SymbolField9
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.MarginInit = value;
		}
	}
}
