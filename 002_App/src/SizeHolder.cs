namespace App
{
	internal sealed class SizeHolder
	{
		internal static int Invoke(ModelFile model)
		{
			return model.ToBar;
		}
	}
}
