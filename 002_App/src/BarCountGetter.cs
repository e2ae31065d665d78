namespace App
{
	internal sealed class BarCountGetter
	{
		internal static int Invoke(ModelFile model)
		{
			return model.BarCount;
		}
	}
}
