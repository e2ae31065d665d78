namespace App
{
	internal sealed class SymbolInfoMaxLotSetter
	{
		internal static void Invoke(SymbolInfo info, double value)
		{
			info.MaxLot = value;
		}
	}
}
