namespace App
{
	internal sealed class InstanceHolder19
	{
		internal static System.DateTime Invoke(ModelFile model)
		{
			return model.FromDate;
		}
	}
}
