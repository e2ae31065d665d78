namespace App
{
	internal sealed class EmailDispatch
	{
		internal static string Apply(SymbolRow row)
		{
			return row.AccountServer;
		}
	}
}
