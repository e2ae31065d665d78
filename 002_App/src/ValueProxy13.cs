namespace App
{
	internal sealed class ValueProxy13
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.MinLot;
		}
	}
}
