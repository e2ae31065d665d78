namespace App
{
	internal sealed class SymbolInfoTickValueSetter
	{
		internal static void Invoke(SymbolInfo info, double value)
		{
			info.TickValue = value;
		}
	}
}
