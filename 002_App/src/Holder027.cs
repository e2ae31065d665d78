namespace App
{
	internal sealed class Holder027
	{
		internal static void Invoke(ModelFile model, int value)
		{
			model.Model = value;
		}
	}
}
