namespace App
{
	internal sealed class LeverageGetter
	{
		internal static int Apply(AccountSettings row)
		{
			return row.Leverage;
		}
	}
}
