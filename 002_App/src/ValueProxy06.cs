namespace App
{
	internal sealed class ValueProxy06
	{
		internal static void Invoke(SymbolInfo info, double value)
		{
			info.SwapLong = value;
		}
	}
}
