namespace App
{
	internal sealed class SingletonHolder005
	{
		internal static void Invoke(SymbolInfo info, double value)
		{
			info.MaxLot = value;
		}
	}
}
