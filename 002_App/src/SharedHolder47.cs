namespace App
{
	internal sealed class SharedHolder47
	{
		internal static void Invoke(SymbolInfo info, double value)
		{
			info.Point = value;
		}
	}
}
