namespace App
{
	internal sealed class ValueProxy01
	{
		internal static void Invoke(SymbolInfo info, double value)
		{
			info.Spread = value;
		}
	}
}
