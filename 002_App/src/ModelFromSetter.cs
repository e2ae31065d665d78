namespace App
{
	internal sealed class ModelFromSetter
	{
		internal static void Invoke(ModelFile model, int value)
		{
			model.From = value;
		}
	}
}
