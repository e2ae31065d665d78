namespace App
{
	internal sealed class SymbolInfoPointSetter
	{
		internal static void Invoke(SymbolInfo info, double value)
		{
			info.Point = value;
		}
	}
}
