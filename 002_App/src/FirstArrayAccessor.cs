namespace App
{
	internal sealed class FirstArrayAccessor
	{
		internal static void Invoke(ModelFile model, int[] value)
		{
			model.StartPeriod = value;
		}
	}
}
