namespace App
{
	internal sealed class MarketInfosGetter
	{
		internal static NamedItemCollection Apply(ConfigItem item)
		{
			return item.MarketInfos;
		}
	}
}
