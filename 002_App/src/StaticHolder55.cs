namespace App
{
	internal sealed class StaticHolder55
	{
		internal static NamedItemCollection Apply(ConfigItem item)
		{
			return item.MarketInfos;
		}
	}
}
