namespace App
{
	internal sealed class ModelToDateGetter
	{
		internal static System.DateTime Invoke(ModelFile model)
		{
			return model.ToDate;
		}
	}
}
