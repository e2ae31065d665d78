namespace App
{
	internal sealed class ValueProxy09
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.LotStep;
		}
	}
}
