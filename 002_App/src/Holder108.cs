namespace App
{
	internal sealed class Holder108
	{
		internal static void Invoke(ModelFile model, System.DateTime value)
		{
			model.ToDate = value;
		}
	}
}
