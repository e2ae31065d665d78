namespace App
{
	internal sealed class FreezeLevelGetter
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.FreezeLevel;
		}
	}
}
