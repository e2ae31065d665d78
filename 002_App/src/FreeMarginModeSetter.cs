namespace App
{
	internal sealed class FreeMarginModeSetter
	{
		internal static void Apply(AccountSettings row, int value)
		{
			row.FreeMarginMode = value;
		}
	}
}
