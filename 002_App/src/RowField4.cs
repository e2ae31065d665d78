namespace App
{
	internal sealed class RowField4
	{
		internal static void Apply(SymbolRow row, string value)
		{
			row.MarginCurrency = value;
		}
	}
}
