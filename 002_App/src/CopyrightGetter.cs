namespace App
{
	internal sealed class CopyrightGetter
	{
		internal static string Invoke(ModelFile model)
		{
			return model.Copyright;
		}
	}
}
