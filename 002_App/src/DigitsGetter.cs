namespace App
{
	internal sealed class DigitsGetter
	{
		internal static int Invoke(SymbolInfo info)
		{
			return info.Digits;
		}
	}
}
