namespace App
{
	internal sealed class SymbolMapsToSetter
	{
		internal static void Invoke(SymbolInfo info, string value)
		{
			info.SymbolMapsTo = value;
		}
	}
}
