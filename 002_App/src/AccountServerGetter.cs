namespace App
{
	internal sealed class AccountServerGetter
	{
		internal static string Apply(AccountSettings row)
		{
			return row.AccountServer;
		}
	}
}
