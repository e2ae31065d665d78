namespace App
{
	internal sealed class MarginStopoutModeGetter
	{
		internal static int Apply(AccountSettings row)
		{
			return row.MarginStopoutMode;
		}
	}
}
