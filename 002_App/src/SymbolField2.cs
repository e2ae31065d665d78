namespace App
{
	internal sealed class SymbolField2
	{
		internal static double Apply(SymbolInfo symbol)
		{
			return symbol.LotStep;
		}
	}
}
