namespace App
{
	internal sealed class ToDateSetter
	{
		internal static void Invoke(ModelFile model, System.DateTime value)
		{
			model.ToDate = value;
		}
	}
}
