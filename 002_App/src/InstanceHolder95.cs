namespace App
{
	internal sealed class InstanceHolder95
	{
		internal static void Invoke(SymbolInfo info, int value)
		{
			info.ProfitCalcMode = value;
		}
	}
}
