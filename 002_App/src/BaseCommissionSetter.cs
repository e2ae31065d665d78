namespace App
{
	internal sealed class BaseCommissionSetter
	{
		internal static void Apply(AccountSettings row, double value)
		{
			row.BaseCommission = value;
		}
	}
}
