namespace App
{
	internal sealed class CopyrightSetter
	{
		internal static void Invoke(ModelFile model, string value)
		{
			model.Copyright = value;
		}
	}
}
