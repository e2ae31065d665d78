namespace App
{
	internal sealed class LeverageSetter
	{
		internal static void Apply(AccountSettings row, int value)
		{
			row.Leverage = value;
		}
	}
}
