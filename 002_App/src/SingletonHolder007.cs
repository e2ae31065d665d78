namespace App
{
	internal sealed class SingletonHolder007
	{
		internal static int Invoke(ModelFile model)
		{
			return model.Model;
		}
	}
}
