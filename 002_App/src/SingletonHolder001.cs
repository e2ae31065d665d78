namespace App
{
	internal sealed class SingletonHolder001
	{
		internal static string Invoke(ExportFormat format)
		{
			return format.DataFormat;
		}
	}
}
