namespace App
{
	internal sealed class ItemsReader
	{
		internal static ConfigItem Invoke(ModelFile model)
		{
			return model.Info;
		}
	}
}
