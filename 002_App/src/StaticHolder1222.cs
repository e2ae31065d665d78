namespace App
{
	internal sealed class StaticHolder1222
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.MarginHedged = value;
		}
	}
}
