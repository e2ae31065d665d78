namespace App
{
	internal sealed class GtcPendingsSetter
	{
		internal static void Apply(AccountSettings row, bool value)
		{
			row.GtcPendings = value;
		}
	}
}
