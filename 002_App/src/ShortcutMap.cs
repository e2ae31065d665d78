using System.Drawing;

namespace App
{
	internal sealed class ShortcutMap
	{
		internal static Color Invoke()
		{
			return SystemColors.HotTrack;
		}
	}
}
