namespace App
{
	internal sealed class SwapLongGetter
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.SwapLong;
		}
	}
}
