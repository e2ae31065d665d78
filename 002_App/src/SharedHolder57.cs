namespace App
{
	internal sealed class SharedHolder57
	{
		internal static void Invoke(SymbolInfo info, int value)
		{
			info.SwapType = value;
		}
	}
}
