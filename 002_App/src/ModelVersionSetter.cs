namespace App
{
	internal sealed class ModelVersionSetter
	{
		internal static void Invoke(ModelFile model, int value)
		{
			model.Version = value;
		}
	}
}
