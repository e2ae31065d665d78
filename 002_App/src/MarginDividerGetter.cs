namespace App
{
	internal sealed class MarginDividerGetter
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.MarginDivider;
		}
	}
}
