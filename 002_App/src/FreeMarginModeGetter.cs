namespace App
{
	internal sealed class FreeMarginModeGetter
	{
		internal static int Apply(AccountSettings row)
		{
			return row.FreeMarginMode;
		}
	}
}
