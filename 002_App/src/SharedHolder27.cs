namespace App
{
	internal sealed class SharedHolder27
	{
		internal static void Invoke(ModelFile model, System.DateTime value)
		{
			model.FromDate = value;
		}
	}
}
