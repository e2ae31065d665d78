/*
 * Defines a candle type that adds a begin timestamp and a spread to Beldelix.Model.Candle, and a
 * timeframe type that pairs a name with a length in minutes. Mt4Timeframe builds nine static
 * presets at type initialisation, reading each name from StringTable and each minute count from
 * BinaryResource. Duration is derived from the minutes on every read rather than stored.
 */
namespace App
{

	public sealed class SpreadCandle : Beldelix.Model.Candle
	{
		private System.DateTime beginTimestamp;

		private double spread;

		/// <summary>
		/// Leaves both added values at their defaults, DateTime.MinValue and 0.0, until set.
		/// </summary>
		public SpreadCandle()
		{
		}

		public System.DateTime BeginTimestamp
		{
			get
			{
				return this.beginTimestamp;
			}
			set
			{
				this.beginTimestamp = value;
			}
		}

		public double Spread
		{
			get
			{
				return this.spread;
			}
			set
			{
				this.spread = value;
			}
		}
	}

	public sealed class Mt4Timeframe
	{
		private int timeInMins;

		private string name;

		/// <summary>
		/// The constructor assigns through TimeframeNameSetter and TimeInMinsSetter rather than
		/// through the setters.
		/// </summary>
		public Mt4Timeframe(string e, int m)
		{
			TimeframeNameSetter.Assign(this, e);
			TimeInMinsSetter.Assign(this, m);
		}

		/// <summary>
		/// Static fields are initialised in declaration order, so StringTable and BinaryResource
		/// must be readable before first use of Mt4Timeframe.
		/// </summary>
		public static Mt4Timeframe Preset01 = new Mt4Timeframe(StringTable.ReadString(14617), BinaryResource.ReadInt(9748));

		/// <summary>
		/// The preset fields are not readonly and the properties have public setters, so any caller
		/// can replace or change a preset, and every user of that preset sees the change.
		/// </summary>
		public static Mt4Timeframe Preset02 = new Mt4Timeframe(StringTable.ReadString(14636), BinaryResource.ReadInt(9752));

		public static Mt4Timeframe Preset03 = new Mt4Timeframe(StringTable.ReadString(14655), BinaryResource.ReadInt(9756));

		public static Mt4Timeframe Preset04 = new Mt4Timeframe(StringTable.ReadString(14676), BinaryResource.ReadInt(9760));

		public static Mt4Timeframe Preset05 = new Mt4Timeframe(StringTable.ReadString(14697), BinaryResource.ReadInt(9764));

		public static Mt4Timeframe Preset06 = new Mt4Timeframe(StringTable.ReadString(14716), BinaryResource.ReadInt(9768));

		public static Mt4Timeframe Preset07 = new Mt4Timeframe(StringTable.ReadString(14735), BinaryResource.ReadInt(9772));

		public static Mt4Timeframe Preset08 = new Mt4Timeframe(StringTable.ReadString(14760), BinaryResource.ReadInt(9776));

		public static Mt4Timeframe Preset09 = new Mt4Timeframe(StringTable.ReadString(14787), BinaryResource.ReadInt(9780));

		/// <summary>
		/// No range check, so zero or negative minutes are accepted as given.
		/// </summary>
		public int TimeInMins
		{
			get
			{
				return this.timeInMins;
			}
			set
			{
				this.timeInMins = value;
			}
		}

		public int Duration
		{
			get
			{
				// An int product, which in the default unchecked context wraps on overflow instead
				// of throwing.
				return TimeInMinsReader.ReadMinutes(this) * BinaryResource.ReadInt(9744);
			}
		}

		/// <summary>
		/// Accepts null; nothing here validates the name.
		/// </summary>
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}
	}
}
