namespace App
{
	internal sealed class InstanceHolder104
	{
		internal static void Assign(Timeframe2 timeframe, string name)
		{
			timeframe.Name = name;
		}
	}
}
