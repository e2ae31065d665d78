namespace App
{
	internal sealed class ValueProxy08
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.LotSize;
		}
	}
}
