namespace App
{
	/// <summary>
	/// Texts of the tick download's log and status messages.
	/// </summary>
	internal sealed class Constants
	{
		internal const string RETRY_MESSAGE = "Tick file could not be read and is fetched again: ";

		internal const string ERROR_MESSAGE = "Download failed: ";

		/// <summary>
		/// {0} the symbol, {1} the start of the hour being loaded.
		/// </summary>
		internal const string PROGRESS_FORMAT = "{0} {1:yyyy-MM-dd HH}:00";

		internal const string COMPLETE_MESSAGE = "Download complete";
	}
}
