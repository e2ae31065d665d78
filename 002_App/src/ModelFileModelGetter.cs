namespace App
{
	internal sealed class ModelFileModelGetter
	{
		internal static int Invoke(ModelFile model)
		{
			return model.Model;
		}
	}
}
