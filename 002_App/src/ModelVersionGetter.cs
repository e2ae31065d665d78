namespace App
{
	internal sealed class ModelVersionGetter
	{
		internal static int Invoke(ModelFile model)
		{
			return model.Version;
		}
	}
}
