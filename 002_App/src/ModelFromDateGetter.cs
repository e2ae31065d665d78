namespace App
{
	internal sealed class ModelFromDateGetter
	{
		internal static System.DateTime Invoke(ModelFile model)
		{
			return model.FromDate;
		}
	}
}
