namespace App
{
	internal sealed class SymbolInfoSwapTypeSetter
	{
		internal static void Invoke(SymbolInfo info, int value)
		{
			info.SwapType = value;
		}
	}
}
