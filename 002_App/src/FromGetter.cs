namespace App
{
	internal sealed class FromGetter
	{
		internal static int Invoke(ModelFile model)
		{
			return model.From;
		}
	}
}
