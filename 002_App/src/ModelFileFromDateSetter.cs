namespace App
{
	internal sealed class ModelFileFromDateSetter
	{
		internal static void Invoke(ModelFile model, System.DateTime value)
		{
			model.FromDate = value;
		}
	}
}
