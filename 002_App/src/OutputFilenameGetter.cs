namespace App
{
	internal sealed class OutputFilenameGetter
	{
		internal static string Invoke(ExportOptions options)
		{
			return options.OutputFilename;
		}
	}
}
