namespace App
{
	internal sealed class SymbolInfoLotSizeSetter
	{
		internal static void Invoke(SymbolInfo info, double value)
		{
			info.LotSize = value;
		}
	}
}
