namespace App
{
	internal sealed class StreamWrapper
	{
		internal static void Invoke(ModelFile model, int value)
		{
			model.FromBar = value;
		}
	}
}
