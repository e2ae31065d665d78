namespace App
{
	internal sealed class StartPeriodGetter
	{
		internal static int[] Invoke(ModelFile model)
		{
			return model.StartPeriod;
		}
	}
}
