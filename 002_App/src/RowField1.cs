namespace App
{
	internal sealed class RowField1
	{
		internal static void Apply(SymbolRow row, string value)
		{
			row.AccountServer = value;
		}
	}
}
