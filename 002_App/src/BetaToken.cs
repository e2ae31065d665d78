namespace App
{
	internal sealed class BetaToken
	{
		internal static void Invoke(ModelFile model, double value)
		{
			model.ModelQuality = value;
		}
	}
}
