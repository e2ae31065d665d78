namespace App
{
	internal sealed class Holder102
	{
		internal static double Apply(SymbolRow row)
		{
			return row.BaseCommission;
		}
	}
}
