namespace App
{
	internal sealed class SymbolField1
	{
		internal static double Apply(SymbolInfo symbol)
		{
			return symbol.MinLot;
		}
	}
}
