namespace App
{
	internal sealed class StaticHolder98
	{
		internal static int Invoke(ModelFile model)
		{
			return model.From;
		}
	}
}
