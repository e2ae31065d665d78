namespace App
{
	internal sealed class SymbolInfoPointGetter
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.Point;
		}
	}
}
