using System;

namespace App
{
	internal sealed class c799bae44972752e4f33a252e1b25ce65
	{
		/// <summary>
		/// The id of the UTC zone.
		/// </summary>
		internal static string cbaf39102d607c0b3de0254e277c272c9()
		{
			return TimeZoneInfo.Utc.Id;
		}
	}
}
