using Beldelix.Model;

namespace App
{
	internal sealed class TimeframeGetter
	{
		internal static Timeframe Invoke(ExportOptions options)
		{
			return options.Timeframe;
		}
	}
}
