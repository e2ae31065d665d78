namespace App
{
	internal sealed class StaticHolder113
	{
		internal static void Invoke(SymbolInfo info, bool value)
		{
			info.EmbedRealSpread = value;
		}
	}
}
