namespace App
{
	internal sealed class MergeStrategy
	{
		internal static void Invoke(ModelFile model, int value)
		{
			model.To = value;
		}
	}
}
