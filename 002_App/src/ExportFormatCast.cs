namespace App
{
	internal sealed class ExportFormatCast
	{
		/// <summary>
		/// Direct cast: a value of another type throws InvalidCastException.
		/// </summary>
		internal static ExportFormat AsC3ed(object value)
		{
			return (ExportFormat)value;
		}
	}
}
