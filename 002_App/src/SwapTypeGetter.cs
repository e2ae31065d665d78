namespace App
{
	internal sealed class SwapTypeGetter
	{
		internal static int Invoke(SymbolInfo info)
		{
			return info.SwapType;
		}
	}
}
