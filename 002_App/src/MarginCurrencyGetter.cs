namespace App
{
	internal sealed class MarginCurrencyGetter
	{
		internal static string Apply(AccountSettings row)
		{
			return row.MarginCurrency;
		}
	}
}
