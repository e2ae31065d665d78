namespace App
{
	internal sealed class CandleSlot
	{
		internal static bool Apply(SymbolRow row)
		{
			return row.GtcPendings;
		}
	}
}
