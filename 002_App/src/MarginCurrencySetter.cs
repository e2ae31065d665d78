namespace App
{
	internal sealed class MarginCurrencySetter
	{
		internal static void Apply(AccountSettings row, string value)
		{
			row.MarginCurrency = value;
		}
	}
}
