namespace App
{
	internal sealed class ParserSlot
	{
		internal static void Invoke(SymbolInfo info, double value)
		{
			info.LotSize = value;
		}
	}
}
