namespace App
{
	internal sealed class NodeSlot
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.MarginMaintenance = value;
		}
	}
}
