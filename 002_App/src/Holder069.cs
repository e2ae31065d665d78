namespace App
{
	internal sealed class Holder069
	{
		internal static int Apply(SymbolKey key)
		{
			return key.Value;
		}
	}
}
