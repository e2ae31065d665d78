namespace App
{
	internal sealed class Holder071
	{
		internal static void Apply(SymbolRow row, double value)
		{
			row.BaseCommission = value;
		}
	}
}
