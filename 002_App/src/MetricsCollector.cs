namespace App
{
	internal sealed class MetricsCollector
	{
		internal static void Invoke(FormattedMessage entry, string expression)
		{
			entry.Expression = expression;
		}
	}
}
