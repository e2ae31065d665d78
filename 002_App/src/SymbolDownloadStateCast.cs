namespace App
{
	internal sealed class SymbolDownloadStateCast
	{
		/// <summary>
		/// Direct cast: a value of another type throws InvalidCastException.
		/// </summary>
		internal static SymbolDownloadState AsDelegate(object value)
		{
			return (SymbolDownloadState)value;
		}
	}
}
