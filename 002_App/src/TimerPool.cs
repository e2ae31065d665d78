namespace App
{
	internal sealed class TimerPool
	{
		internal static void Invoke(ModelFile model, int value)
		{
			model.ToBar = value;
		}
	}
}
