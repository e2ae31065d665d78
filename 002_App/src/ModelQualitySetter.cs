namespace App
{
	internal sealed class ModelQualitySetter
	{
		internal static void Invoke(ModelFile model, double value)
		{
			model.ModelQuality = value;
		}
	}
}
