namespace App
{
	internal sealed class ModelToGetter
	{
		internal static int Invoke(ModelFile model)
		{
			return model.To;
		}
	}
}
