namespace App
{
	internal sealed class ProfileStore
	{
		internal static void Invoke(SymbolInfo info, int value)
		{
			info.SwapRolloverDays = value;
		}
	}
}
