namespace App
{
	internal sealed class DiffEngine
	{
		internal static void Invoke(ModelFile model, int value)
		{
			model.Version = value;
		}
	}
}
