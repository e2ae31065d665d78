namespace App
{
	internal sealed class TimeframeNameSetter
	{
		internal static void Assign(Mt4Timeframe timeframe, string name)
		{
			timeframe.Name = name;
		}
	}
}
