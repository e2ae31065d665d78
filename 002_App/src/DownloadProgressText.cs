namespace App
{
	/// <summary>
	/// The text of the tick download's progress message.
	/// </summary>
	internal sealed class DownloadProgressText
	{
		/// <summary>
		/// {0} the symbol, {1} the start of the hour being loaded.
		/// </summary>
		internal const string PROGRESS_FORMAT = "{0} {1:yyyy-MM-dd HH}:00";
	}
}
