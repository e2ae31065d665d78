namespace App
{
	internal sealed class MaxLotGetter
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.MaxLot;
		}
	}
}
