namespace App
{
	internal sealed class SymbolInfoProfitCalcModeGetter
	{
		internal static int Invoke(SymbolInfo info)
		{
			return info.ProfitCalcMode;
		}
	}
}
