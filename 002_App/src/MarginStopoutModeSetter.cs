namespace App
{
	internal sealed class MarginStopoutModeSetter
	{
		internal static void Apply(AccountSettings row, int value)
		{
			row.MarginStopoutMode = value;
		}
	}
}
