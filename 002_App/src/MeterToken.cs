namespace App
{
	internal sealed class MeterToken
	{
		internal static int Invoke(ModelFile model)
		{
			return model.Period;
		}
	}
}
