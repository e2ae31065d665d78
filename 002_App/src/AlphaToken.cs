namespace App
{
	internal sealed class AlphaToken
	{
		internal static SymbolKey Apply(SymbolRow row)
		{
			return row.CommissionType;
		}
	}
}
