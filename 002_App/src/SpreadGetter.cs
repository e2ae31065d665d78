namespace App
{
	internal sealed class SpreadGetter
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.Spread;
		}
	}
}
