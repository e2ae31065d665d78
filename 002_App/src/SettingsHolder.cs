namespace App
{
	internal sealed class SettingsHolder
	{
		internal static void Invoke(SymbolInfo info, double value)
		{
			info.TickValue = value;
		}
	}
}
