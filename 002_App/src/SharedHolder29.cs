namespace App
{
	internal sealed class SharedHolder29
	{
		internal static int Invoke(SymbolInfo info)
		{
			return info.ProfitCalcMode;
		}
	}
}
