namespace App
{
	internal sealed class MinLotGetter
	{
		internal static double Apply(SymbolInfo symbol)
		{
			return symbol.MinLot;
		}

		internal static double Invoke(SymbolInfo info)
		{
			return info.MinLot;
		}
	}
}
