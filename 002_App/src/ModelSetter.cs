namespace App
{
	internal sealed class ModelSetter
	{
		internal static void Invoke(ModelFile model, int value)
		{
			model.Model = value;
		}
	}
}
