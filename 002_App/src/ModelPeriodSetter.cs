namespace App
{
	internal sealed class ModelPeriodSetter
	{
		internal static void Invoke(ModelFile model, int value)
		{
			model.Period = value;
		}
	}
}
