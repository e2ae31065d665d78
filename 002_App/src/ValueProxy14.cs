namespace App
{
	internal sealed class ValueProxy14
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.TickValue;
		}
	}
}
