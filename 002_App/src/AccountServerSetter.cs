namespace App
{
	internal sealed class AccountServerSetter
	{
		internal static void Apply(AccountSettings row, string value)
		{
			row.AccountServer = value;
		}
	}
}
