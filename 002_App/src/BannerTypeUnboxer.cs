/*
 * Unboxes an object to BannerType, throwing if it holds another type.
 */
using Beldelix.AdBanner;

namespace App
{
	internal sealed class BannerTypeUnboxer
	{
		internal static BannerType UnboxBannerType(object value)
		{
			return (BannerType)value;
		}
	}
}
