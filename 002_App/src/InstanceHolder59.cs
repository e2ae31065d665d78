using Beldelix.Model;

namespace App
{
	internal sealed class InstanceHolder59
	{
		internal static Timeframe Invoke(ExportOptions options)
		{
			return options.Timeframe;
		}
	}
}
