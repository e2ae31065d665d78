using System.Drawing;

namespace App
{
	internal sealed class HotTrackColorGetter
	{
		internal static Color Invoke()
		{
			return SystemColors.HotTrack;
		}
	}
}
