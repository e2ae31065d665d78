namespace App
{
	internal sealed class ProfitCalcModeSetter
	{
		internal static void Invoke(SymbolInfo info, int value)
		{
			info.ProfitCalcMode = value;
		}
	}
}
