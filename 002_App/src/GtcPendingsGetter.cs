namespace App
{
	internal sealed class GtcPendingsGetter
	{
		internal static bool Apply(AccountSettings row)
		{
			return row.GtcPendings;
		}
	}
}
