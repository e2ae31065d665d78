namespace App
{
	internal sealed class ModelInfoGetter
	{
		internal static ConfigItem Invoke(ModelFile model)
		{
			return model.Info;
		}
	}
}
