namespace App
{
	internal sealed class StaticHolder882
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.FreezeLevel;
		}
	}
}
