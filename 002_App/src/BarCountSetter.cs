namespace App
{
	internal sealed class BarCountSetter
	{
		internal static void Invoke(ModelFile model, int value)
		{
			model.BarCount = value;
		}
	}
}
