namespace App
{
	internal sealed class RiskSlot
	{
		internal static string Invoke(ExportOptions options)
		{
			return options.OutputFilename;
		}
	}
}
