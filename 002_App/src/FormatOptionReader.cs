namespace App
{
	internal sealed class FormatOptionReader
	{
		internal static ExportFormat Invoke(ExportOptions options)
		{
			return options.Format;
		}
	}
}
