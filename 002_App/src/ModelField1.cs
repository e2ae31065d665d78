namespace App
{
	internal sealed class ModelField1
	{
		internal static int[] Invoke(ModelFile model)
		{
			return model.StartPeriod;
		}
	}
}
