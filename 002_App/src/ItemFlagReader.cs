namespace App
{
	internal sealed class ItemFlagReader
	{
		internal static int Apply(SymbolRow row)
		{
			return row.FreeMarginMode;
		}
	}
}
