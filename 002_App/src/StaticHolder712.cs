namespace App
{
	internal sealed class StaticHolder712
	{
		internal static bool Invoke(ExportFormat format)
		{
			return format.IncludeHeader;
		}
	}
}
