namespace App
{
	internal sealed class DigitsSetter
	{
		internal static void Invoke(SymbolInfo info, int value)
		{
			info.Digits = value;
		}
	}
}
