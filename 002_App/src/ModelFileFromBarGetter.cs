namespace App
{
	internal sealed class ModelFileFromBarGetter
	{
		internal static int Invoke(ModelFile model)
		{
			return model.FromBar;
		}
	}
}
