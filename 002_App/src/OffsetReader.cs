namespace App
{
	internal sealed class OffsetReader
	{
		internal static int Apply(SymbolRow row)
		{
			return row.MarginStopoutMode;
		}
	}
}
