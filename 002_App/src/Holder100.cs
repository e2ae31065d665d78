namespace App
{
	internal sealed class Holder100
	{
		internal static void Invoke(SymbolInfo info, int value)
		{
			info.Digits = value;
		}
	}
}
