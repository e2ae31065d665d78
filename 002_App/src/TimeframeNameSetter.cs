namespace App
{
	internal sealed class TimeframeNameSetter
	{
		internal static void Assign(Timeframe2 timeframe, string name)
		{
			timeframe.Name = name;
		}
	}
}
