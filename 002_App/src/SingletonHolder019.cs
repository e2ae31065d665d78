namespace App
{
	internal sealed class SingletonHolder019
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.SwapLong;
		}
	}
}
