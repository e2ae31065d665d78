namespace App
{
	internal sealed class BufferSlot
	{
		internal static string Invoke(SymbolInfo info)
		{
			return info.Symbol;
		}
	}
}
