namespace App
{
	internal sealed class StaticHolder952
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.StopLevel;
		}
	}
}
