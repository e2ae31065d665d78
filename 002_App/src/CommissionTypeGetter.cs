namespace App
{
	internal sealed class CommissionTypeGetter
	{
		internal static CommissionTypeCode Apply(AccountSettings row)
		{
			return row.CommissionType;
		}
	}
}
