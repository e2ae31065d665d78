namespace App
{
	internal sealed class IncludeHeaderGetter
	{
		internal static bool Invoke(ExportFormat format)
		{
			return format.IncludeHeader;
		}
	}
}
