namespace App
{
	internal sealed class ModelPeriodGetter
	{
		internal static int Invoke(ModelFile model)
		{
			return model.Period;
		}
	}
}
