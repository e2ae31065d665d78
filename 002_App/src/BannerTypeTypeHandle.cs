/*
 * Returns the runtime type handle of the BannerType type.
 */
using System;
using Beldelix.AdBanner;

namespace App
{
	internal sealed class BannerTypeTypeHandle
	{
		internal static RuntimeTypeHandle GetBannerTypeHandle()
		{
			return typeof(BannerType).TypeHandle;
		}
	}
}
