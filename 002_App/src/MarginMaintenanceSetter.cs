namespace App
{
	internal sealed class MarginMaintenanceSetter
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.MarginMaintenance = value;
		}
	}
}
