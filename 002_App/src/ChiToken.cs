namespace App
{
	internal sealed class ChiToken
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.SwapShort;
		}
	}
}
