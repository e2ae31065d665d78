namespace App
{
	internal sealed class TieToken
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.MarginDivider;
		}
	}
}
