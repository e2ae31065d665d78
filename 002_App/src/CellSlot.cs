namespace App
{
	internal sealed class CellSlot
	{
		internal static int Invoke(SymbolInfo info)
		{
			return info.SwapType;
		}
	}
}
