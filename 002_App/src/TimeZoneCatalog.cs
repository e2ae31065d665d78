using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace App
{
	/// <summary>
	/// Holds the time zones offered for selection, with the custom zones appended after the list is
	/// built.
	/// </summary>
	public sealed class TimeZoneCatalog
	{
		private static List<TimeZoneInfo> zones;

		private static bool zonesLoaded;

		public static readonly TimeZoneInfo CustomUtcZone;

		/// <summary>
		/// Field initialisers run in order, so CustomUtcZone exists before any LoadZones call that
		/// appends it.
		/// </summary>
		static TimeZoneCatalog()
		{
			zones = FileIndexer.cbaf39102d607c0b3de0254e277c272c9();
			zonesLoaded = BinaryResource.ReadInt(24412) != 0;
			CustomUtcZone = Holder016.cbaf39102d607c0b3de0254e277c272c9(c799bae44972752e4f33a252e1b25ce65.cbaf39102d607c0b3de0254e277c272c9(), new TimeSpan(BinaryResource.ReadInt(24416), BinaryResource.ReadInt(24420), BinaryResource.ReadInt(24424)), c799bae44972752e4f33a252e1b25ce65.cbaf39102d607c0b3de0254e277c272c9(), c799bae44972752e4f33a252e1b25ce65.cbaf39102d607c0b3de0254e277c272c9());
		}

		/// <summary>
		/// The first call loads the custom zones. Callers get a read-only wrapper, so they cannot
		/// change the shared list.
		/// </summary>
		public static ReadOnlyCollection<TimeZoneInfo> GetZones()
		{
			if (!zonesLoaded)
			{
				LoadZones();
			}
			return Holder121.cbaf39102d607c0b3de0254e277c272c9(zones);
		}

		/// <summary>
		/// Sets the loaded flag first, then appends up to two custom zones and finally
		/// CustomUtcZone.
		/// </summary>
		protected static void LoadZones()
		{
			zonesLoaded = BinaryResource.ReadInt(24384) != 0;
			TimeZoneInfo timeZoneInfo = TimeZoneHolder.TimeZone;
			// Each custom zone has its own try block, so if one fails to build, the other and
			// CustomUtcZone are still added.
			try
			{
				var adjustmentRule = InstanceHolder22.cbaf39102d607c0b3de0254e277c272c9(StringTable.ReadString(45380));
				timeZoneInfo = MenuFactory.cbaf39102d607c0b3de0254e277c272c9(StringTable.ReadString(45423), new TimeSpan(BinaryResource.ReadInt(24388), BinaryResource.ReadInt(24392), BinaryResource.ReadInt(24396)), StringTable.ReadString(45456), StringTable.ReadString(45527), StringTable.ReadString(45572), cc22e54dce8e2c52a0481bc96c533b049.c3467bde97541753bcbc700f6dc515a5e(adjustmentRule));
				// This is a reference comparison. If the variable still holds the placeholder
				// zone, creation failed and nothing is added.
				if ((object)timeZoneInfo != (object)TimeZoneHolder.TimeZone)
				{
					SupplierDirectory.c3467bde97541753bcbc700f6dc515a5e(zones, timeZoneInfo);
				}
			}
			catch (Exception)
			{
			}
			TimeZoneInfo timeZoneInfo2 = TimeZoneHolder.TimeZone;
			try
			{
				var adjustmentRule2 = InstanceHolder22.cbaf39102d607c0b3de0254e277c272c9(StringTable.ReadString(45643));
				timeZoneInfo2 = MenuFactory.cbaf39102d607c0b3de0254e277c272c9(StringTable.ReadString(45678), new TimeSpan(BinaryResource.ReadInt(24400), BinaryResource.ReadInt(24404), BinaryResource.ReadInt(24408)), StringTable.ReadString(45709), StringTable.ReadString(45678), StringTable.ReadString(45709), cc22e54dce8e2c52a0481bc96c533b049.c3467bde97541753bcbc700f6dc515a5e(adjustmentRule2));
				if ((object)timeZoneInfo2 != (object)TimeZoneHolder.TimeZone)
				{
					SupplierDirectory.c3467bde97541753bcbc700f6dc515a5e(zones, timeZoneInfo2);
				}
			}
			catch (Exception)
			{
			}
			// CustomUtcZone is added outside the try blocks, so it is always the last entry.
			SupplierDirectory.c3467bde97541753bcbc700f6dc515a5e(zones, CustomUtcZone);
		}
	}
}
