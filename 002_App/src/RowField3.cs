namespace App
{
	internal sealed class RowField3
	{
		internal static void Apply(SymbolRow row, int value)
		{
			row.MarginStopoutMode = value;
		}
	}
}
