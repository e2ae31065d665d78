namespace App
{
	internal sealed class GraphEdge
	{
		internal static int Invoke(SymbolInfo info)
		{
			return info.Digits;
		}
	}
}
