namespace App
{
	internal sealed class NetworkMonitor
	{
		internal static SymbolRow Apply(ConfigItem item)
		{
			return item.AccountInfo;
		}
	}
}
