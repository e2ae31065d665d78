namespace App
{
	internal sealed class StaticHolder07
	{
		internal static void Invoke(ModelFile model, int value)
		{
			model.BarCount = value;
		}
	}
}
