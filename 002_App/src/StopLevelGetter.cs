namespace App
{
	internal sealed class StopLevelGetter
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.StopLevel;
		}
	}
}
