namespace App
{
	internal sealed class MarginStopoutLevelGetter
	{
		internal static int Apply(AccountSettings row)
		{
			return row.MarginStopoutLevel;
		}
	}
}
