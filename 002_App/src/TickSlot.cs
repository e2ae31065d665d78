namespace App
{
	internal sealed class TickSlot
	{
		internal static void Apply(SymbolRow row, int value)
		{
			row.FreeMarginMode = value;
		}
	}
}
