namespace App
{
	internal sealed class InstanceHolder51
	{
		internal static int Invoke(ModelFile model)
		{
			return model.To;
		}
	}
}
