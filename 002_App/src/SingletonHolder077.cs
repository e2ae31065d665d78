namespace App
{
	internal sealed class SingletonHolder077
	{
		internal static int Apply(SymbolRow row)
		{
			return row.MarginStopoutLevel;
		}
	}
}
