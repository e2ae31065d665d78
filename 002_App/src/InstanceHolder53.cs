namespace App
{
	internal sealed class InstanceHolder53
	{
		internal static void Invoke(ModelFile model, string value)
		{
			model.Copyright = value;
		}
	}
}
