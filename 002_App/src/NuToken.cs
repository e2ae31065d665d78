namespace App
{
	internal sealed class NuToken
	{
		internal static void Apply(SymbolRow row, bool value)
		{
			row.GtcPendings = value;
		}
	}
}
