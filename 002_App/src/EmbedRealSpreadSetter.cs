namespace App
{
	internal sealed class EmbedRealSpreadSetter
	{
		internal static void Invoke(SymbolInfo info, bool value)
		{
			info.EmbedRealSpread = value;
		}
	}
}
