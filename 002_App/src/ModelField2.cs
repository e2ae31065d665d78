namespace App
{
	internal sealed class ModelField2
	{
		internal static void Invoke(ModelFile model, int value)
		{
			model.Period = value;
		}
	}
}
