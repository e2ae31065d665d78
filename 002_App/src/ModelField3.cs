namespace App
{
	internal sealed class ModelField3
	{
		internal static void Invoke(ModelFile model, int value)
		{
			model.From = value;
		}
	}
}
