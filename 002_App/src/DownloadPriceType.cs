namespace App
{
	/// <summary>
	/// The price a download is made for. Ticks carry both bid and ask, so TickDataCache fetches
	/// the same files for either value.
	/// </summary>
	public enum DownloadPriceType
	{
		const_0,
		PriceLast
	}
}
