namespace App
{
	internal sealed class PrimaryToken
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.Point;
		}
	}
}
