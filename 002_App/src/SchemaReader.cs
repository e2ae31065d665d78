namespace App
{
	internal sealed class SchemaReader
	{
		internal static void Invoke(ModelFile model, ConfigItem value)
		{
			model.Info = value;
		}
	}
}
