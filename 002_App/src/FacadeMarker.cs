using System.Drawing;

namespace App
{
	internal sealed class FacadeMarker
	{
		internal static Color Invoke()
		{
			return SystemColors.HotTrack;
		}
	}
}
