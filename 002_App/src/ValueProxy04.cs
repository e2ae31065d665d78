namespace App
{
	internal sealed class ValueProxy04
	{
		internal static void Invoke(SymbolInfo info, double value)
		{
			info.TickSize = value;
		}
	}
}
