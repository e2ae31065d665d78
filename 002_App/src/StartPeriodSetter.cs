namespace App
{
	internal sealed class StartPeriodSetter
	{
		internal static void Invoke(ModelFile model, int[] value)
		{
			model.StartPeriod = value;
		}
	}
}
