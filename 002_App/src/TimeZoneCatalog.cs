/*
 * Keeps a shared list of TimeZoneInfo objects and hands out read-only views of it. The static
 * constructor creates the list, sets the zonesLoaded flag and builds CustomUtcZone. GetZones calls
 * LoadZones while the flag is false. LoadZones adds up to two zones built from serialized strings,
 * then adds CustomUtcZone.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace App
{
	public sealed class TimeZoneCatalog
	{
		private static List<TimeZoneInfo> zones;

		private static bool zonesLoaded;

		public static readonly TimeZoneInfo CustomUtcZone;

		static TimeZoneCatalog()
		{
			zones = TimeZoneListFactory.Create();
			zonesLoaded = BinaryResource.ReadInt(24412) != 0;
			// CustomUtcZone uses the id from UtcZoneIdGetter as its id and both of its names, with
			// a TimeSpan(hours, minutes, seconds) offset built from resource integers.
			CustomUtcZone = CustomTimeZoneFactory.Create(UtcZoneIdGetter.Invoke(), new TimeSpan(BinaryResource.ReadInt(24416), BinaryResource.ReadInt(24420), BinaryResource.ReadInt(24424)), UtcZoneIdGetter.Invoke(), UtcZoneIdGetter.Invoke());
		}

		public static ReadOnlyCollection<TimeZoneInfo> GetZones()
		{
			if (!zonesLoaded)
			{
				LoadZones();
			}
			// Callers get a read-only collection built from the shared list, not the list itself.
			return ReadOnlyTimeZoneListFactory.Create(zones);
		}

		protected static void LoadZones()
		{
			zonesLoaded = BinaryResource.ReadInt(24384) != 0;
			TimeZoneInfo timeZoneInfo = TimeZoneHolder.TimeZone;
			try
			{
				// The adjustment rules come from a deserialized zone string; if deserializing or
				// creating fails, only this zone is skipped.
				var adjustmentRule = TimeZoneDeserializer.Invoke(StringTable.ReadString(45380));
				timeZoneInfo = CustomTimeZoneFactory.Create(StringTable.ReadString(45423), new TimeSpan(BinaryResource.ReadInt(24388), BinaryResource.ReadInt(24392), BinaryResource.ReadInt(24396)), StringTable.ReadString(45456), StringTable.ReadString(45527), StringTable.ReadString(45572), AdjustmentRulesGetter.Invoke(adjustmentRule));
				// The comparison is by reference, so the zone is added only when it is a different
				// object from TimeZoneHolder.TimeZone.
				if ((object)timeZoneInfo != (object)TimeZoneHolder.TimeZone)
				{
					TimeZoneListAdder.Invoke(zones, timeZoneInfo);
				}
			}
			catch (Exception)
			{
			}
			TimeZoneInfo timeZoneInfo2 = TimeZoneHolder.TimeZone;
			try
			{
				var adjustmentRule2 = TimeZoneDeserializer.Invoke(StringTable.ReadString(45643));
				timeZoneInfo2 = CustomTimeZoneFactory.Create(StringTable.ReadString(45678), new TimeSpan(BinaryResource.ReadInt(24400), BinaryResource.ReadInt(24404), BinaryResource.ReadInt(24408)), StringTable.ReadString(45709), StringTable.ReadString(45678), StringTable.ReadString(45709), AdjustmentRulesGetter.Invoke(adjustmentRule2));
				if ((object)timeZoneInfo2 != (object)TimeZoneHolder.TimeZone)
				{
					TimeZoneListAdder.Invoke(zones, timeZoneInfo2);
				}
			}
			catch (Exception)
			{
			}
			// CustomUtcZone is added after both try blocks, so it is added even when both custom
			// zones fail.
			TimeZoneListAdder.Invoke(zones, CustomUtcZone);
		}
	}
}
