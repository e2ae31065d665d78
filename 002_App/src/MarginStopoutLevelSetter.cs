namespace App
{
	internal sealed class MarginStopoutLevelSetter
	{
		internal static void Apply(AccountSettings row, int value)
		{
			row.MarginStopoutLevel = value;
		}
	}
}
