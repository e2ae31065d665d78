namespace App
{
	internal sealed class ValueProxy07
	{
		internal static void Invoke(SymbolInfo info, double value)
		{
			info.SwapShort = value;
		}
	}
}
