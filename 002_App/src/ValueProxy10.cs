namespace App
{
	internal sealed class ValueProxy10
	{
		internal static int Invoke(SymbolInfo info)
		{
			return info.MarginCalcMode;
		}
	}
}
