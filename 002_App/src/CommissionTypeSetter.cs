namespace App
{
	internal sealed class CommissionTypeSetter
	{
		internal static void Apply(AccountSettings row, CommissionTypeCode value)
		{
			row.CommissionType = value;
		}
	}
}
