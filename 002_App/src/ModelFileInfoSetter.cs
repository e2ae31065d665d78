namespace App
{
	internal sealed class ModelFileInfoSetter
	{
		internal static void Invoke(ModelFile model, ConfigItem value)
		{
			model.Info = value;
		}
	}
}
