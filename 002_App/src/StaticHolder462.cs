namespace App
{
	internal sealed class StaticHolder462
	{
		internal static void Invoke(SymbolInfo info, string value)
		{
			info.SymbolMapsTo = value;
		}
	}
}
