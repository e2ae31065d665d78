namespace App
{
	internal sealed class ValueProxy02
	{
		internal static void Invoke(SymbolInfo info, double value)
		{
			info.MinLot = value;
		}
	}
}
