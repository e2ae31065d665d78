namespace App
{
	internal sealed class Holder037
	{
		internal static void Invoke(SymbolInfo info, double value)
		{
			info.LotStep = value;
		}
	}
}
