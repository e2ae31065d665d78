namespace App
{
	internal sealed class CommissionChargeTypeGetter
	{
		internal static int Apply(AccountSettings row)
		{
			return row.CommissionChargeType;
		}
	}
}
