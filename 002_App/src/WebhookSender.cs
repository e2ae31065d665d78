namespace App
{
	internal sealed class WebhookSender
	{
		internal static int Invoke(ModelFile model)
		{
			return model.BarCount;
		}
	}
}
