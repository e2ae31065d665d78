namespace App
{
	internal sealed class ValueProxy11
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.MarginHedged;
		}
	}
}
