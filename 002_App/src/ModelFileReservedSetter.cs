namespace App
{
	internal sealed class ModelFileReservedSetter
	{
		internal static void Invoke(ModelFile model, int[] value)
		{
			model.Reserved = value;
		}
	}
}
