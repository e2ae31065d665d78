namespace App
{
	internal sealed class SymbolNameReader
	{
		internal static string Apply(SymbolRow row)
		{
			return row.MarginCurrency;
		}
	}
}
