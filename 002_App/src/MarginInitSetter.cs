namespace App
{
	internal sealed class MarginInitSetter
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.MarginInit = value;
		}
	}
}
