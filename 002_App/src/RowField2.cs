namespace App
{
	internal sealed class RowField2
	{
		internal static void Apply(SymbolRow row, int value)
		{
			row.MarginStopoutLevel = value;
		}
	}
}
