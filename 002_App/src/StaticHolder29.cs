namespace App
{
	internal sealed class StaticHolder29
	{
		internal static int Apply(SymbolRow row)
		{
			return row.Leverage;
		}
	}
}
