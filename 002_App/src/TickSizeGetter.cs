namespace App
{
	internal sealed class TickSizeGetter
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.TickSize;
		}
	}
}
