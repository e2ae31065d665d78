namespace App
{
	internal sealed class RowField5
	{
		internal static void Apply(SymbolRow row, int value)
		{
			row.CommissionChargeType = value;
		}
	}
}
