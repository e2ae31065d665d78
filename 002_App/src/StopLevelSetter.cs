namespace App
{
	internal sealed class StopLevelSetter
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.StopLevel = value;
		}

		internal static void Invoke(SymbolInfo info, double value)
		{
			info.StopLevel = value;
		}
	}
}
