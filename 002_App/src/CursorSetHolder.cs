namespace App
{
	internal sealed class CursorSetHolder
	{
		internal static int[] Invoke(ModelFile model)
		{
			return model.Reserved;
		}
	}
}
