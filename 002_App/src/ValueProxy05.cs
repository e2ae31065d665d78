namespace App
{
	internal sealed class ValueProxy05
	{
		internal static void Invoke(SymbolInfo info, int value)
		{
			info.SwapEnable = value;
		}
	}
}
