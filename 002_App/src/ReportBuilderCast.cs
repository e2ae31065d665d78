namespace App
{
	internal sealed class ReportBuilderCast
	{
		/// <summary>
		/// Direct cast: a value of another type throws InvalidCastException.
		/// </summary>
		internal static ReportBuilder AsC22219(object value)
		{
			return (ReportBuilder)value;
		}
	}
}
