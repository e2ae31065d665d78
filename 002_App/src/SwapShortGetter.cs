namespace App
{
	internal sealed class SwapShortGetter
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.SwapShort;
		}
	}
}
