namespace App
{
	internal sealed class MarginHedgedSetter
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.MarginHedged = value;
		}
	}
}
