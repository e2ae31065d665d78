namespace App
{
	internal sealed class ReservedGetter
	{
		internal static int[] Invoke(ModelFile model)
		{
			return model.Reserved;
		}
	}
}
