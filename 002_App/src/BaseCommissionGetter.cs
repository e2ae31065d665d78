namespace App
{
	internal sealed class BaseCommissionGetter
	{
		internal static double Apply(AccountSettings row)
		{
			return row.BaseCommission;
		}
	}
}
