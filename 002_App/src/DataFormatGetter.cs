namespace App
{
	internal sealed class DataFormatGetter
	{
		internal static string Invoke(ExportFormat format)
		{
			return format.DataFormat;
		}
	}
}
