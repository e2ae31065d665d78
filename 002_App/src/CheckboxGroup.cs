namespace App
{
	internal sealed class CheckboxGroup
	{
		internal static string Invoke(ModelFile model)
		{
			return model.Copyright;
		}
	}
}
