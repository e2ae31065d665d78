namespace App
{
	internal sealed class IntReader
	{
		internal static int Invoke(ModelFile model)
		{
			return model.Version;
		}
	}
}
