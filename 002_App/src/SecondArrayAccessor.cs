namespace App
{
	internal sealed class SecondArrayAccessor
	{
		internal static void Invoke(ModelFile model, int[] value)
		{
			model.Reserved = value;
		}
	}
}
