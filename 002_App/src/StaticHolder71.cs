namespace App
{
	internal sealed class StaticHolder71
	{
		internal static double Invoke(ModelFile model)
		{
			return model.ModelQuality;
		}
	}
}
