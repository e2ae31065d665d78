namespace App
{
	internal sealed class SharedHolder20
	{
		internal static void Apply(SymbolRow row, int value)
		{
			row.Leverage = value;
		}
	}
}
