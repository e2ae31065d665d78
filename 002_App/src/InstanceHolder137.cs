namespace App
{
	internal sealed class InstanceHolder137
	{
		internal static int Apply(SymbolRow row)
		{
			return row.CommissionChargeType;
		}
	}
}
