namespace App
{
	/// <summary>
	/// What a download loads: const_0 is the hourly tick files, the only kind TickDataCache loads.
	/// </summary>
	public enum DownloadDataType
	{
		const_0
	}
}
