namespace App
{
	internal sealed class ValueProxy03
	{
		internal static void Invoke(SymbolInfo info, double value)
		{
			info.StopLevel = value;
		}
	}
}
