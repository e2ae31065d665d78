namespace App
{
	internal sealed class SymbolGetter
	{
		internal static string Invoke(SymbolInfo info)
		{
			return info.Symbol;
		}
	}
}
