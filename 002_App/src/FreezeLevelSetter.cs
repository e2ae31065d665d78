namespace App
{
	internal sealed class FreezeLevelSetter
	{
		internal static void Apply(SymbolInfo symbol, double value)
		{
			symbol.FreezeLevel = value;
		}
	}
}
