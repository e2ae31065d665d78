namespace App
{
	internal sealed class HeaderFormatGetter
	{
		internal static string Invoke(ExportFormat format)
		{
			return format.HeaderFormat;
		}
	}
}
