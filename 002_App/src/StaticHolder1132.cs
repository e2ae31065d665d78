namespace App
{
	internal sealed class StaticHolder1132
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.Spread;
		}
	}
}
