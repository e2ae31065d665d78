namespace App
{
	internal sealed class ToBarGetter
	{
		internal static int Invoke(ModelFile model)
		{
			return model.ToBar;
		}
	}
}
