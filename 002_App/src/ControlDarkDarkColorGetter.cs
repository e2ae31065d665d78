using System.Drawing;

namespace App
{
	internal sealed class ControlDarkDarkColorGetter
	{
		internal static Color GetColor()
		{
			return SystemColors.ControlDarkDark;
		}

		internal static Color Invoke()
		{
			return SystemColors.ControlDarkDark;
		}
	}
}
