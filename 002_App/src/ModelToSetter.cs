namespace App
{
	internal sealed class ModelToSetter
	{
		internal static void Invoke(ModelFile model, int value)
		{
			model.To = value;
		}
	}
}
