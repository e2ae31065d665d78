namespace App
{
	internal sealed class StaticHolder192
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.MaxLot;
		}
	}
}
