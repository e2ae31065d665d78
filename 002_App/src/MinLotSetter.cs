namespace App
{
	internal sealed class MinLotSetter
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.MinLot = value;
		}

		internal static void Invoke(SymbolInfo info, double value)
		{
			info.MinLot = value;
		}
	}
}
