namespace App
{
	internal sealed class FromBarSetter
	{
		internal static void Invoke(ModelFile model, int value)
		{
			model.FromBar = value;
		}
	}
}
