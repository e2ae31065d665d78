namespace App
{
	internal sealed class ProgressTracker
	{
		internal static void Apply(SymbolInfo symbol, int value)
		{
			symbol.MarginCalcMode = value;
		}
	}
}
