namespace App
{
	internal sealed class RowField6
	{
		internal static void Apply(SymbolRow row, SymbolKey value)
		{
			row.CommissionType = value;
		}
	}
}
