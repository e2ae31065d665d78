namespace App
{
	internal sealed class ValueProxy12
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.MarginInit;
		}
	}
}
