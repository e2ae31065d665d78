namespace App
{
	internal sealed class ToBarSetter
	{
		internal static void Invoke(ModelFile model, int value)
		{
			model.ToBar = value;
		}
	}
}
