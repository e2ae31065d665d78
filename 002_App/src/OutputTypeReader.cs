namespace App
{
	internal sealed class OutputTypeReader
	{
		internal static ExportFormat.OutputKind Invoke(ExportFormat format)
		{
			return format.OutputType;
		}
	}
}
