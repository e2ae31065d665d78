namespace App
{
	internal sealed class CommissionChargeTypeSetter
	{
		internal static void Apply(AccountSettings row, int value)
		{
			row.CommissionChargeType = value;
		}
	}
}
