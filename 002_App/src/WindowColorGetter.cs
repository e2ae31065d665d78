using System.Drawing;

namespace App
{
	internal sealed class WindowColorGetter
	{
		internal static Color GetColor()
		{
			return SystemColors.Window;
		}

		internal static Color Call()
		{
			return SystemColors.Window;
		}
	}
}
