namespace App
{
	internal sealed class ModelQualityGetter
	{
		internal static double Invoke(ModelFile model)
		{
			return model.ModelQuality;
		}
	}
}
