namespace App
{
	internal sealed class SingletonHolder076
	{
		internal static string Invoke(ExportFormat format)
		{
			return format.HeaderFormat;
		}
	}
}
