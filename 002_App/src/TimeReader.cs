namespace App
{
	internal sealed class TimeReader
	{
		internal static System.DateTime Invoke(ModelFile model)
		{
			return model.ToDate;
		}
	}
}
